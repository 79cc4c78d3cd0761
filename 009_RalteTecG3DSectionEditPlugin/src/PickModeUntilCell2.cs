/*
 * A scene tool turns mouse picks in the 3D scene control into ID selections and hands them to a
 * DummSection helper, which the constructor creates and this class owns. The PickTool's Picked
 * event reaches pickTool_Picked, which uses the helper's CatchType to choose a handler. Most
 * handlers toggle the picked model ID in a list and redraw the highlight from that list; the two
 * connection modes pass a pair to the helper as soon as two IDs are held. Releasing the right
 * button while Ctrl is down commits the collected IDs, Ctrl+A selects every feature of the
 * helper's pick class, and Stop or Dispose clear the highlight and release what was attached.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Info;
using RalteTec.G3DAnalysis;
using RalteTec.Geologic.Model;

using RalteTec.MapEditor.Plugin;

using RalteTec.GeoMap;
using RalteTec.G3DMappingBase;

using RalteTec.PluginEngine;
using RalteTec.G3DSectionEdit.Plugin;
using RalteTec.G3DSectionEdit.Plugin.UI;

namespace RalteTec.G3DSectionEdit.Plugin
{
    //拾取

    public class PickModeUntilCell2 : BasTool
    {
        /// <summary>
        /// Model ID of the most recent accepted pick, cast to int, because isInterSin, isFID,
        /// DelFault and SFeatureCls.Get take an int.
        /// </summary>
        private int modeID = 0;
        IApplication App;
        SceneControl control;
        PickTool pickTool;
        ModelInfo mdinfo;
        GMSimpleLayer ActiveLayer;
        /// <summary>
        /// Model IDs highlighted by Default_pick and SelAll; the constructor creates this list once
        /// a scene control exists.
        /// </summary>
        List<uint> selIDs;
        /// <summary>
        /// Fault IDs (pick_Fault) or raw model IDs (pick_AddFault), created on first use; the
        /// clearing code checks for null because it can still be unset.
        /// </summary>
        List<uint> selIDsFault;
        /// <summary>
        /// Model IDs collected for an interlayer connection, created on first use and emptied
        /// whenever it reaches two entries.
        /// </summary>
        List<uint> selIDsSurface;
        /// <summary>
        /// Record "ID" attribute values that follow the toggles on selIDs; null until the first
        /// successful default pick or SelAll, and OnMouseUp treats null as nothing to commit.
        /// </summary>
        List<int> modeIDs;
        /// <summary>
        /// Chooses what the constructor runs at once, what a right-click commit calls and whether
        /// Escape stops the tool.
        /// </summary>
        PickUntilOper pickOper;   // 必须用到该变量
        DummSection dummSectionObj;
        /// <summary>
        /// Passed to DummSection.Init; it is false only for PickModeAll.
        /// </summary>
        bool AppendShow;
        public bool bactive = false;//当前工具是否激活

        /// <summary>
        /// 创建线类型功能是否已被调用
        /// </summary>
        public bool hasCreateLine = false;
        /// <summary>
        /// 创建奔类型功能是否已被调用
        /// </summary>
        public bool hasCreateSurface = false;

        /// <summary>
        /// Receives the geometry read by SFeatureCls.Get in Default_pick, where it is cast to
        /// GeoAnySurface.
        /// </summary>
        public IGeometry pickSurface = null;
        public bool isSel = false;

        /// <summary>
        /// The delegate instance is kept so that Stop can unsubscribe exactly the handler that was
        /// added.
        /// </summary>
        private MouseEventHandler dbMouseHand = null;
        /// <summary>
        /// Any key press with Control sets this; key up and a completed commit clear it, and it
        /// gates the right-click commit in OnMouseUp.
        /// </summary>
        private bool ctrlDown = false;//辅助多选的ctrl按钮消息
        /// <summary>
        /// Setup stops early in two cases: with no scene control it returns before any handler or
        /// pick tool exists, and with no active surface layer it returns before the helper exists,
        /// so every method that checks dummSectionObj for null then does nothing.
        /// </summary>
        public PickModeUntilCell2(IApplication app, PickUntilOper oper)
        {
            this.pickOper = oper;
            this.App = app;
            this.control = (SceneControl)GMRunTime.GetMapControl(this.App, CtrlType.GMW_SCENECTRL);
            if (this.control == null)
            {
                return;
            }
            dbMouseHand = new MouseEventHandler(this.control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;

            this.pickTool = new PickTool(this.control);
            this.pickTool.Picked += this.pickTool_Picked;
            // The active tool is cleared first and then set to this tool, the same sequence
            // SetThisActive uses.
            this.control.SetActiveTool(null);
            this.control.SetActiveTool(this);
            this.selIDs = new List<uint>();
            isSel = false;
            ActiveLayer = null;

            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.GeoAnySurface);
            if (ActiveLayer == null)
            {
                return;
            }
            this.dummSectionObj = new DummSection(this.App);

            this.dummSectionObj.ActiveLayer = ActiveLayer;
            this.dummSectionObj.OnOk += this.dummSectionObj_OnOk;
            this.dummSectionObj.onStart += new DummSection.EventHand(dummSectionObj_onStart);
            this.dummSectionObj.DoTypeChange += new DummSection.EventHand(dummSectionObj_DoTypeChange);
            dummSectionObj.radioButtonMakeSection_Checked = false;
            this.AppendShow = true;
            // PickModeAll initialises the helper without appended display; the other operations
            // pass true.
            if (this.pickOper == PickUntilOper.PickModeAll)
            {
                this.AppendShow = false;
            }
            if (this.dummSectionObj.Init(this.AppendShow))
            {
                // Example: with polygonsNum 3 under PickMode, a warning is shown and Start is
                // never called; the same count under PickSave or PickModeAll skips both branches
                // and still starts the tool.
                if (this.dummSectionObj.polygonsNum > 1 && oper == PickUntilOper.PickMode)
                {
                    MessageBox.Show("当前单元格存在子单元格，无法处理！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (this.dummSectionObj.polygonsNum == 1)
                {
                    // With exactly one polygon there is nothing to choose, so NeedModeIDs becomes
                    // [0] and the operation runs at once; under PickMode hasCreateLine records
                    // whether OnMode returned at least 1.
                    if (pickOper == PickUntilOper.PickMode)
                    {
                        dummSectionObj.NeedModeIDs = new List<int>();
                        dummSectionObj.NeedModeIDs.Add(0);
                        if (this.dummSectionObj.OnMode(null, null) >= 1)
                        {
                            hasCreateLine = true;
                        }
                        else
                            hasCreateLine = false;
                    }
                    else if (pickOper == PickUntilOper.PickSave)
                    {
                        dummSectionObj.NeedModeIDs = new List<int>();
                        dummSectionObj.NeedModeIDs.Add(0);
                        this.dummSectionObj.OnSave(null, null);
                    }
                }
                // The tool starts only when Init succeeds; otherwise the pick tool is never
                // started.
                this.Start();
            }

        }

        /// <summary>
        /// Reads the helper's abort flag, so it needs a helper that is not null.
        /// </summary>
        public bool IsAbort()
        {
            return this.dummSectionObj.abort;
        }

        /// <summary>
        /// Clears the highlight and releases the helper, but it neither stops the pick tool nor
        /// unhooks the double-click handler; Stop does those.
        /// </summary>
        public void Dispose()
        {
            this.control.StopCustomDisplay();
            if (this.dummSectionObj != null)
            {
                this.dummSectionObj.Dispose();
                this.dummSectionObj = null;
            }
        }

        public void SetThisActive()
        {
            if (this.control != null)
            {
                BasTool e = this.control.GetActiveTool();
                this.control.SetActiveTool(null);
                this.control.SetActiveTool(this);
                e = this.control.GetActiveTool();
            }
        }
        /// <summary>
        /// Asks the helper, whereas the public hasCreateLine field only reflects calls made through
        /// this class.
        /// </summary>
        public bool HasCreateLine()
        {

            if (this.dummSectionObj != null)
            {
                return this.dummSectionObj.hasCreateLine();
            }
            return false;
        }
        /// <summary>
        /// Sets hasCreateLine after createLine whatever that call produced.
        /// </summary>
        public void ModeLine()
        {

            if (this.dummSectionObj != null)
            {
                this.dummSectionObj.createLine();
                hasCreateLine = true;
            }
        }
        /// <summary>
        /// hasCreateSurface is set only when createSurface returns a positive value and is never
        /// reset to false here.
        /// </summary>
        public void ModeSurfce()
        {
            if (this.dummSectionObj != null)
            {
                if (this.dummSectionObj.createSurface() > 0)
                {
                    hasCreateSurface = true;
                }
            }
        }
        public void ModeEntity()
        {
            if (this.dummSectionObj != null)
            {
                this.dummSectionObj.createEntity();
            }
        }
        /// <summary>
        /// A double-click is forwarded to OnMouseDbClick, which ends the pick through the pick
        /// tool's mouse-up.
        /// </summary>
        private void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDbClick(sender, e);
        }




        /// <summary>
        /// Runs when the helper's catch type changes; it empties all three pick lists and removes
        /// the highlight, so picks made under the previous type do not count toward the next one.
        /// </summary>
        void dummSectionObj_DoTypeChange(object sender, EventArgs e)
        {
            if (this.selIDs != null)
            {
                this.selIDs.Clear();
            }

            if (this.selIDsFault != null)
            {
                this.selIDsFault.Clear();
            }

            if (this.selIDsSurface != null)
            {
                this.selIDsSurface.Clear();
            }
            if (this.control != null)
            {
                this.control.StopCustomDisplay();
            }
        }
        public void OnModeAll()
        {
            if (this.dummSectionObj != null)
            {
                this.dummSectionObj.OnModeAll();
            }
        }
        public void OnMode(object sender, EventArgs e)
        {
            if (this.dummSectionObj != null)
            {
                this.dummSectionObj.OnMode(sender, e);
            }
        }
        public void OnSave(object sender, EventArgs e)
        {
            if (this.dummSectionObj != null)
            {
                this.dummSectionObj.OnSave(sender, e);
            }
        }
        /// <summary>
        /// Replaces the helper with a new one bound to the currently active surface layer and
        /// initialised with appended display. Event handlers are attached only in the constructor,
        /// and this replacement is not subscribed here.
        /// </summary>
        void  dummSectionObj_onStart(object sender, EventArgs e)
        {
            if (this.dummSectionObj == null)
            {
                return;
            }

            ActiveLayer = null;

            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.GeoAnySurface);
            this.dummSectionObj.Dispose();
            this.dummSectionObj = new DummSection(this.App);

            this.dummSectionObj.ActiveLayer = ActiveLayer;

            if (this.dummSectionObj.Init(true))
            {

            }
        }

        private void dummSectionObj_OnOk(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing the form stops the tool, which also clears the highlight and unhooks the
        /// double-click handler.
        /// </summary>
        private void dummSectionObj_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Stop();
        }

        /// <summary>
        /// Only the first hit in Sel3DSet is used. The pick is rejected when isInterSin reports the
        /// model, when the scene or layer cannot be found, when the layer URL differs from
        /// CatchFURL, or when the layer data is not an SFeatureCls.
        /// </summary>
        private void pick_InterLayerSurface(Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                this.mdinfo = new ModelInfo();
                this.mdinfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                this.mdinfo.ModelID = e.Sel3DSet[0].Info.ModelID;
                this.mdinfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
                this.modeID = (int)this.mdinfo.ModelID;
                if (this.dummSectionObj.isInterSin(this.modeID))
                {
                    return;
                }
                Scene pScene = this.control.GetScene(this.mdinfo.SddEntity);
                if (pScene == null)
                {
                    return;
                }

                G3DLayer g3dLayer = pScene.GetLayerEx((int)this.mdinfo.LayerIndex);
                if (g3dLayer == null)
                {
                    return;
                }

                // Compared with ignoreCase set to true, so URLs that differ only in letter case
                // still match.
                if (String.Compare(g3dLayer.URL, this.dummSectionObj.CatchFURL, true) != 0)
                {
                    return;
                }
                SFeatureCls pickSfcls = g3dLayer.GetData() as SFeatureCls;
                if (pickSfcls == null)
                {
                    return;
                }

                string surfaceLayerURL = pickSfcls.URL;

                if (this.selIDsSurface == null)
                {
                    this.selIDsSurface = new List<uint>();
                }
                // Toggles the ID. Example: picking 12 gives [12], picking 12 again gives [], and
                // picking 12 then 30 gives [12, 30].
                int id1 = IsuintIn(this.selIDsSurface, this.mdinfo.ModelID);
                if (id1 == -1)
                {
                    this.selIDsSurface.Add(this.mdinfo.ModelID);
                }
                else
                {
                    this.selIDsSurface.RemoveAt(id1);
                }
                this.control.StopCustomDisplay();
                this.control.StartCustomDisplay(pScene, this.mdinfo.LayerIndex, this.selIDsSurface.ToArray(), CustomDisplayType.HiLight);

                // Once two surfaces are held they go to AddConnectionToDialog, and the list and
                // highlight are cleared whatever that call returns, so the next pick starts a new
                // pair.
                if (this.selIDsSurface.Count == 2)
                {
                    if (this.dummSectionObj.AddConnectionToDialog(this.selIDsSurface))
                    {

                    }
                    this.control.StopCustomDisplay();
                    this.selIDsSurface.Clear();
                }

            }
        }

        /// <summary>
        /// Unlike the interlayer handler, this one accepts only models that isFID reports, and it
        /// works on fault IDs rather than model IDs.
        /// </summary>
        private void pick_Fault(Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                this.mdinfo = new ModelInfo();
                this.mdinfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                this.mdinfo.ModelID = e.Sel3DSet[0].Info.ModelID;
                this.mdinfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
                this.modeID = (int)this.mdinfo.ModelID;


                if (!this.dummSectionObj.isFID(this.modeID))
                {
                    return;
                }
                Scene pScene = this.control.GetScene(this.mdinfo.SddEntity);
                if (pScene == null)
                {
                    return;
                }

                G3DLayer g3dLayer = pScene.GetLayerEx((int)this.mdinfo.LayerIndex);
                if (g3dLayer == null)
                {
                    return;
                }

                if (String.Compare(g3dLayer.URL, this.dummSectionObj.CatchFURL, true) != 0)
                {
                    return;
                }
                SFeatureCls pickSfcls = g3dLayer.GetData() as SFeatureCls;
                if (pickSfcls == null)
                {
                    return;
                }

                string surfaceLayerURL = pickSfcls.URL;



                if (this.selIDsFault == null)
                {
                    this.selIDsFault = new List<uint>();
                }

                long faultID;
                // GetFaultList maps the picked model to its fault ID, and the toggle below is done
                // on that fault ID stored as uint.
                faultID = this.dummSectionObj.GetFaultList(this.mdinfo.ModelID);
                int id1 = IsuintIn(this.selIDsFault, (uint)faultID);
                if (id1 == -1)
                {
                    this.selIDsFault.Add((uint)faultID);
                }
                else
                {
                    this.selIDsFault.RemoveAt(id1);
                }

                this.control.StopCustomDisplay();


                // Each selected fault is expanded through GetFs into all of its model IDs.
                // Example: if fault 5 maps to models 40 and 41, picking either one highlights
                // both.
                List<uint> flistUint = new List<uint>();
                for (int i = 0; i < selIDsFault.Count; i++)
                {
                    List<long> flist = this.dummSectionObj.GetFs(selIDsFault[i]);
                    for (int s = 0; s < flist.Count;s++)
                    {
                        flistUint.Add((uint)flist[s]);
                    }
                }
                this.control.StartCustomDisplay(pScene, this.mdinfo.LayerIndex, flistUint.ToArray(), CustomDisplayType.HiLight);

                // As with surfaces, a pair of faults goes to the dialog and the selection then
                // starts over.
                if (this.selIDsFault.Count == 2)
                {

                    if (this.dummSectionObj.AddConnectionToDialog(this.selIDsFault))
                    {

                    }
                    this.control.StopCustomDisplay();
                    this.selIDsFault.Clear();
                }

            }
        }

        //增加模型面
        private void pick_AddFault(Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                this.mdinfo = new ModelInfo();
                this.mdinfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                this.mdinfo.ModelID = e.Sel3DSet[0].Info.ModelID;
                this.mdinfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
                this.modeID = (int)this.mdinfo.ModelID;

                //增加至断层面列表
                if (this.dummSectionObj.isFID(this.modeID))
                {
                    this.dummSectionObj.DelFault(this.modeID);
                }
                else
                {
                    Scene pScene = this.control.GetScene(this.mdinfo.SddEntity);
                    if (pScene == null)
                    {
                        return;
                    }

                    G3DLayer g3dLayer = pScene.GetLayerEx((int)this.mdinfo.LayerIndex);
                    if (g3dLayer == null)
                    {
                        return;
                    }

                    if (String.Compare(g3dLayer.URL, this.dummSectionObj.CatchFURL, true) != 0)
                    {
                        return;
                    }
                    SFeatureCls pickSfcls = g3dLayer.GetData() as SFeatureCls;
                    if (pickSfcls == null)
                    {
                        return;
                    }

                    string surfaceLayerURL = pickSfcls.URL;


                    if (this.selIDsFault == null)
                    {
                        this.selIDsFault = new List<uint>();
                    }

                    int id1 = IsuintIn(this.selIDsFault, this.mdinfo.ModelID);
                    if (id1 == -1)
                    {
                        this.selIDsFault.Add(this.mdinfo.ModelID);
                    }
                    else
                    {
                        this.selIDsFault.RemoveAt(id1);
                    }
                    this.control.StopCustomDisplay();
                    this.control.StartCustomDisplay(pScene, this.mdinfo.LayerIndex, this.selIDsFault.ToArray(), CustomDisplayType.HiLight);
                }

            }
        }

        /// <summary>
        /// Runs only while the active surface layer has a 3D layer whose URL is of the GSDRAPE_G3D
        /// or Boundary registration type; any other case returns before the pick is read.
        /// </summary>
        private void Default_pick(Pick3DEventArgs e)
        {
            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.GeoAnySurface);

            if (ActiveLayer != null)
            {
                if (ActiveLayer.m_g3dLayer != null)
                {
                    // The empty branch lets GSDRAPE_G3D through; a URL that is neither type leads
                    // to the return.
                    if (RalteTec.G3DMapping.Com.ComFunClass.ISURLThisRegType(ActiveLayer.m_g3dLayer.URL, RalteTec.Geologic.Loadin.RegType.GSDRAPE_G3D))
                    {
                    }
                    else if (!RalteTec.G3DMapping.Com.ComFunClass.ISURLThisRegType(ActiveLayer.m_g3dLayer.URL, RalteTec.Geologic.Loadin.RegType.Boundary))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }
            if (e.IsSuccess)
            {
                // Reset on every accepted pick, so a failed Get below leaves the record list
                // untouched.
                this.isSel = false;
                this.mdinfo = new ModelInfo();
                this.mdinfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                this.mdinfo.ModelID = e.Sel3DSet[0].Info.ModelID;
                this.mdinfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
                this.modeID = (int)this.mdinfo.ModelID;
                Scene pScene = this.control.GetScene(this.mdinfo.SddEntity);
                if (pScene == null)
                {
                    return;
                }

                G3DLayer g3dLayer = pScene.GetLayerEx((int)this.mdinfo.LayerIndex);
                if (g3dLayer == null)
                {
                    return;
                }
                if (this.dummSectionObj.pickSfcls == null)
                {
                    return;
                }
                // The picked layer must be the helper's pick class, matched by URL without regard
                // to case.
                if (String.Compare(g3dLayer.URL, this.dummSectionObj.pickSfcls.URL, true) != 0)
                {
                    return;
                }
                SFeatureCls pickSfcls = g3dLayer.GetData() as SFeatureCls;
                if (pickSfcls == null)
                {
                    return;
                }

                string surfaceLayerURL = pickSfcls.URL;
                RalteTec.GeoObjects.Att.Record pAttRecord = new RalteTec.GeoObjects.Att.Record();
                GeomInfo pGeomInfo = null;

                // The highlight list is toggled before the record is read, so the highlight
                // changes even when Get fails.
                int id1 = IsuintIn(this.selIDs, this.mdinfo.ModelID);
                if (id1 == -1)
                {
                    this.selIDs.Add(this.mdinfo.ModelID);
                }
                else
                {
                    this.selIDs.RemoveAt(id1);
                }

                this.control.StopCustomDisplay();
                this.control.StartCustomDisplay(pScene, this.mdinfo.LayerIndex, this.selIDs.ToArray(), CustomDisplayType.HiLight);
                // On success this fills pickSurface and the attribute record that supplies the
                // "ID" value.
                if (pickSfcls.Get(this.modeID, out pickSurface, out pAttRecord, out pGeomInfo))
                {
                    this.isSel = true;
                }
                if (isSel)
                {
                    if (this.dummSectionObj != null)
                    {
                        Rect3D rect = new Rect3D();
                        GeoAnySurface pickAnySurface = this.pickSurface as GeoAnySurface;
                        rect = pickAnySurface.CalRect3D();

                        // The record's "ID" attribute is toggled in modeIDs in step with the model
                        // ID toggle in selIDs; the first value goes straight into a new list,
                        // because a new list has nothing to remove.
                        int curID = (int)pAttRecord.GetValue("ID");
                        if (this.modeIDs == null)
                        {
                            this.modeIDs = new List<int>();
                            this.modeIDs.Add(curID);
                        }
                        else
                        {
                            id1 = IsuintIn(this.modeIDs, curID);
                            if (id1 == -1)
                            {
                                this.modeIDs.Add(curID);
                            }
                            else
                            {
                                this.modeIDs.RemoveAt(id1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks are ignored when there is no helper or when canCatch is false, and, when the
        /// helper does not hold exactly one polygon, also when it has no pick class.
        /// </summary>
        private void pickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (this.dummSectionObj != null)
            {
                if (!this.dummSectionObj.canCatch)
                {
                    return;
                }
                if (this.dummSectionObj.polygonsNum == 1)
                {

                }
                else
                {
                    if (this.dummSectionObj.pickSfcls == null)
                    {
                        return;
                    }
                }

            }
            else
            {
                return;
            }
            // CatchType 0 and 2 both build fault pairs, 1 builds interlayer pairs, 3 adds or
            // removes faults, and any other value uses the default record selection.
            if (this.dummSectionObj.CatchType == 0 || this.dummSectionObj.CatchType == 2)
            {
                pick_Fault(e);
            }
            else if (this.dummSectionObj.CatchType == 1)
            {
                pick_InterLayerSurface(e);
            }
            else if (this.dummSectionObj.CatchType == 3)
            {
                pick_AddFault(e);
            }
            else
            {
                Default_pick(e);
            }



        }
        /// <summary>
        /// Mouse-down goes to the pick tool to begin a pick.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            return this.pickTool.OnMouseDown(sender, e);
        }

        /// <summary>
        /// The pick tool receives its mouse-up only from a double-click; OnMouseUp below calls only
        /// the base class.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (this.pickTool == null)
            {
                return 0;
            }
            return this.pickTool.OnMouseUp(sender, e);
        }
        /// <summary>
        /// A right-button release while Ctrl is held commits the selection. Under CatchType 3 the
        /// pending faults are added and the method returns 1 without calling the base.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && ctrlDown)
            {
                if (this.dummSectionObj == null)
                {
                    return 1;
                }
                // selIDsFault is cleared only when AddFault reports success, so a failed add keeps
                // the pending list.
                if (this.dummSectionObj.CatchType == 3)
                {
                    if (this.dummSectionObj.AddFault(this.selIDsFault))
                    {
                        this.selIDsFault.Clear();
                    }
                    return 1;
                }

                // With no record IDs ever collected the commit just clears the display and returns
                // 0.
                if (this.modeIDs == null)
                {
                    this.control.StopCustomDisplay();
                    dummSectionObj.ReMovePicklayer();

                    return 0;
                }
                // Example: modeIDs [7, 9] under PickSave becomes NeedModeIDs [7, 9] and calls
                // OnSave. An empty list skips OnSave, while PickMode calls OnMode even when the
                // list is empty.
                this.dummSectionObj.NeedModeIDs = new List<int>();

                foreach (int id in this.modeIDs)
                {
                    this.dummSectionObj.NeedModeIDs.Add(id);
                }

                if (this.pickOper == PickUntilOper.PickMode)
                {
                    this.dummSectionObj.OnMode(sender, e);
                }
                if (this.pickOper == PickUntilOper.PickSave)
                {
                    if (this.dummSectionObj.NeedModeIDs.Count > 0)
                    {
                        this.dummSectionObj.OnSave(sender, e);
                    }
                }

                // After the commit, the Ctrl state, both lists, the highlight and the pick layer
                // are reset so the next selection starts empty.
                ctrlDown = false;
                if (this.modeIDs != null)
                {
                    this.modeIDs.Clear();
                }
                if (this.selIDs != null)
                {
                    this.selIDs.Clear();
                }
                this.control.StopCustomDisplay();
                dummSectionObj.ReMovePicklayer();
            }
            return base.OnMouseUp(sender, e);
        }
        /// <summary>
        /// Sets the default cursor on every move and does not forward moves to the pick tool.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            this.control.Cursor = Cursors.Default;
            return 0;
        }

        /// <summary>
        /// bactive is set and the pick tool started before the base class starts.
        /// </summary>
        public override void Start()
        {
            bactive = true;
            this.pickTool.Start();
            base.Start();
        }

        /// <summary>
        /// modeIDs is cleared here only for PickSave. The double-click handler is removed once and
        /// the field set to null, and Start does not subscribe it again.
        /// </summary>
        public override void Stop()
        {
            this.control.StopCustomDisplay();
            if (this.dummSectionObj != null)
            {
                dummSectionObj.ReMovePicklayer();
            }
            if (this.pickOper == PickUntilOper.PickSave)
            {
                if (this.modeIDs != null)
                {
                    this.modeIDs.Clear();
                }
            }
            if (this.dbMouseHand != null)
            {
                this.control.MouseDoubleClick -= this.dbMouseHand;
                this.dbMouseHand = null;
            }

            this.pickTool.Stop();     
            base.Stop();
            bactive = false;

        }

        /// <summary>
        /// Escape stops the tool only under PickSave. Every key event, Escape included, is still
        /// forwarded to the pick tool at the end.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && this.pickOper == PickUntilOper.PickSave)
            {
                this.Stop();
            }           

            if (e.Control)
            {
                ctrlDown = true;
            }
            if (e.Control && e.KeyCode == Keys.A)
            {
                this.SelAll();
            }
            return this.pickTool.OnKeyDown(sender, e);
        }

        /// <summary>
        /// Replaces both selections with every feature of the helper's pick class. Each record with
        /// attributes adds its "ID" value to modeIDs and its feature ID to selIDs, so a following
        /// right-click with Ctrl held commits them all.
        /// </summary>
        private void SelAll()
        {
            if(this.dummSectionObj==null)
            {
                return;
            }

            if(this.dummSectionObj.pickSfcls==null)
            {
                return;
            }
            if (this.modeIDs == null)
            {
                this.modeIDs = new List<int>();
            }
            else
            {
                this.modeIDs.Clear();
            }
            if (this.selIDs == null)
            {
                this.selIDs = new List<uint>();
            }
            else
            {
                this.selIDs.Clear();
            }
            RecordSet rset = this.dummSectionObj.pickSfcls.SelectAllFeature();
            
            RalteTec.GeoObjects.Att.Record pAttRecord = null;

            // MoveFirst returning false leaves both lists empty; the IsEOF check ends the loop
            // before an end-of-set record is read.
            if (rset.MoveFirst())
            {
                do
                {

                    if (rset.IsEOF)
                    {
                        break;
                    }
                    pAttRecord = rset.Att;
                    if (pAttRecord != null)
                    {
                        int curID = (int)pAttRecord.GetValue("ID");
                        this.modeIDs.Add(curID);
                        this.selIDs.Add((uint)rset.CurrentID);
                    }
                }
                while (rset.MoveNext());
            }
            
            this.control.StopCustomDisplay();
            // The highlight index is the position of pickModeLayer within the helper's Mscene, not
            // a layer index taken from a pick.
            int i = this.dummSectionObj.Mscene.IndexOf(this.dummSectionObj.pickModeLayer);
            this.control.StartCustomDisplay(this.dummSectionObj.Mscene, (uint)i, this.selIDs.ToArray(), CustomDisplayType.HiLight);

        }
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            ctrlDown = false;
            return this.pickTool.OnKeyUp(sender, e);
        }
        /// <summary>
        /// Returns the index of the first match, -1 when there is none, or -2 for a null list;
        /// every caller shown creates its list before calling.
        /// </summary>
        int IsuintIn(List<uint> pool, uint a)
        {
            if (pool == null)
            {
                return -2;
            }
            for (int i = 0; i < pool.Count; i++)
            {
                if (a == pool[i])
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// This overload has no null check; it is called only after modeIDs is known to be
        /// non-null.
        /// </summary>
        int IsuintIn(List<int> pool, int a)
        {
            for (int i = 0; i < pool.Count; i++)
            {
                if (a == pool[i])
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
