/*
 * An interactive 3D scene tool lets the user pick 3D polygon surfaces, lists them in a
 * SurfaceLinkToEntity dialog and builds a solid entity from them in the active entity layer. The
 * constructor hooks picking, double-click and layer-tree visibility events on the scene control
 * and makes itself the active tool; Stop unhooks them and disposes the pick tool. Successful picks
 * flow through PickTool_Picked into Func_Actions, which refills SelList and the parallel layers
 * list and shows the dialog. CreateEntityBySurf then reads SelList through GetGeoAnySurface,
 * reconciles attribute fields with the target class, converts the surfaces and appends the entity
 * with a history record. SelList is the state shared by picking, the dialog and entity creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.Scene3D;
using RalteTec.G3DEditTools.Plugin;
using static RalteTec.G3DMappingBase.XtraEditTreeControl;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.Geologic.Model;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using static RalteTec.Geologic.Model.TraitModel.CGMdlingInsertPnts_;
using System.Windows.Forms.VisualStyles;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// Derives from BasTool so the scene control routes mouse and key events to the overrides below
    /// once SetActiveTool(this) has run.
    /// </summary>
    public class CSurfToEntyCls2 : BasTool
    {

        /// <summary>
        /// Kept in step with SelList by Func_Actions, so layers[k] is the layer of SelList[k].
        /// </summary>
        private List<G3DLayer> layers = new List<G3DLayer>();
        IApplication App;
        RalteTec.Scene3D.SceneControl Ctrl;
        PickTool PickTool;
        /// <summary>
        /// Toggled by the X key; while true, mouse-up events are forwarded to PickTool instead of
        /// the base tool.
        /// </summary>
        bool PickUp;
        RalteTec.PluginEngine.IStatic OperStatic = null;
        /// <summary>
        /// Refilled by Func_Actions, replaced by the dialog's list in LinkToEntityFormDlg_getInfo,
        /// cleared after an entity is created and set to null by Stop.
        /// </summary>
        List<RalteTec.Scene3D.ModelInfo> SelList;
        /// <summary>
        /// Handler delegates are kept in fields so Stop can unsubscribe the exact instances that
        /// were added.
        /// </summary>
        MouseEventHandler MouseDoubleEvent = null;
        ActiveLayerMng ActiveLayerObj;
        /// <summary>
        /// Created lazily on the first successful pick and reused for later picks.
        /// </summary>
        SurfaceLinkToEntity LinkToEntityFormDlg = null;
        ICommandVisiableHandle LayerVisiableEvent;
        /// <summary>
        /// If the host has no scene control, no events are hooked, the tool is not activated and
        /// PickTool stays null.
        /// </summary>
        public CSurfToEntyCls2(IApplication hook)
        {
            App = hook;
            Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as RalteTec.Scene3D.SceneControl;
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);

                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                // Activation precedes Start, which starts PickTool before the base tool.
                Ctrl.SetActiveTool(this);
                Start();
                LayerVisiableEvent = new ICommandVisiableHandle(TreeControl_Visiable);
                XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
            }
            // The status entry is looked up by the OperateStatic type name; when absent, neither
            // this constructor nor Stop sets a caption.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "面构体");
            }
            PickUp = false;
            SelList = new List<ModelInfo>();
            // The singleton bound to Ctrl supplies the target entity class (GeoEnyCls) used by the
            // CreateEntityBySurf methods.
            ActiveLayerObj = ActiveLayerMng.CreateSingleton(Ctrl);
        }

        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// Failed picks are ignored; a successful one replaces the current selection through
        /// Func_Actions.
        /// </summary>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }
        /// <summary>
        /// Hands the changed layers, SelList and a single-entry type list holding GeoPolygon3D to
        /// ToolAPI.TreeControlVisiable with the UpdateModel display type.
        /// </summary>
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            List<RalteTec.GeoObjects.GeomType> geotypes = new List<GeomType>();
            geotypes.Add(RalteTec.GeoObjects.GeomType.GeoPolygon3D);
            ToolAPI.TreeControlVisiable(
                layers, 
                Ctrl,
                SelList, 
                geotypes,
                CustomDisplayType.UpdateModel,
                0,
                false,
                null);

            geotypes = null;
        }


        /// <summary>
        /// PickTool is started before the base tool so picking is live as soon as the tool runs.
        /// </summary>
        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }

        /// <summary>
        /// Unsubscribes both handlers, stops custom display and picking, stops the base tool, then
        /// disposes PickTool; afterwards PickTool and SelList are null, and OnMouseUp's null check
        /// returns 0.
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
            if (LayerVisiableEvent != null)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                LayerVisiableEvent = null;
            }
            Ctrl.StopCustomDisplay();
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();
            PickTool.Dispose();
            PickTool = null;

            SelList.Clear();
            SelList = null;
        }

        /// <summary>
        /// Returns 0 once Stop has cleared PickTool; otherwise mouse-up goes to PickTool only in
        /// pick-up mode.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (PickTool == null)
            {
                return 0;
            }
            if (PickUp)
            {
                return PickTool.OnMouseUp(sender, e);
            }
            return base.OnMouseUp(sender, e);
        }
        /// <summary>
        /// No mouse-down is acted on; 0 is returned for every button.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
            }
            return 0;
        }

        /// <summary>
        /// Every key-down is reported as handled; actions happen only on key-up.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return (int)CMDStatus.csHandled;
        }

        /// <summary>
        /// X flips pick-up mode: the first press calls StartPickUp(false), the next StopPickUp.
        /// Escape clears the active tool and returns csNoOperation without reaching the base
        /// handler.
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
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
            else if (e.KeyCode == Keys.Escape)
            {
                Ctrl.SetActiveTool(null);
                return (int)CMDStatus.csNoOperation; //退出选择
            }
            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is reset to the default arrow on each move.
            Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }
        /// <summary>
        /// A double-click is forwarded to PickTool.OnMouseUp whatever the PickUp flag, unlike plain
        /// mouse-up.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// Keeps picked items whose model is valid, whose layer exists and whose layer data is a
        /// GeoPolygon3D SFeatureCls. Example: three items where one lies on a line layer give two
        /// entries in g3sel and lay3d, so SelList and layers get two each. With no qualifying item,
        /// it returns and the previous selection stays.
        /// </summary>
        public void Func_Actions(Result3DSet set)
        {
            int i = 0;
            // startIndex stays -1, so the copy loop below takes every filtered item.
            int startIndex = -1;
            Result3DItem item = null;
            SFeatureCls cls = null;
            List<Result3DItem> g3sel = new List<Result3DItem>();
            List<G3DLayer> lay3d = new List<G3DLayer>();
            for (i = 0; i < set.Num; i++)
            {
                item = set[i];
                if (!ToolAPI.IsValidModel(item.Info))
                {
                    continue;
                }
                G3DLayer lay = Ctrl.GetScene(item.Info.SddEntity).GetLayerEx((int)item.Info.LayerIndex);
                if (lay == null)
                {
                    continue;
                }
                cls = lay.GetData() as SFeatureCls;
                // A layer whose data is not an SFeatureCls makes cls null here and is skipped.
                if (cls != null && cls.GeomType == GeomType.GeoPolygon3D)
                {
                    g3sel.Add(item);
                    lay3d.Add(lay);
                }
            }
            // Both lists grow together, so their counts match and this guard rejects only an empty
            // result.
            if (!(g3sel.Count >= 1 && g3sel.Count == lay3d.Count))
            {
                return;
            }
            int cnt = 0;
            // The previous selection is dropped, so each pick replaces rather than extends it.
            SelList.Clear();
            layers.Clear();
            foreach (var sel in g3sel)
            {
                if (startIndex < 0)
                {
                    SelList.Add(sel.Info);
                    layers.Add(lay3d[cnt]);
                }
                cnt++;
            }
            // On first use the dialog is placed at the scene control's top-left in screen
            // coordinates when the control has a parent form, and shown modeless with the main
            // window as owner; later picks reload it and make it visible again.
            if (LinkToEntityFormDlg == null)
            {

                LinkToEntityFormDlg = new SurfaceLinkToEntity(this.App, Ctrl);

                var frm = Ctrl.ParentForm;
                if (frm != null)
                {
                    LinkToEntityFormDlg.StartPosition = FormStartPosition.Manual;
                    var p = Ctrl.PointToScreen(new System.Drawing.Point(0, 0));
                    LinkToEntityFormDlg.Location = new System.Drawing.Point(p.X, p.Y);
                }

                LinkToEntityFormDlg.AddMode(layers, SelList);
                LinkToEntityFormDlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));

            }
            else
            {
                LinkToEntityFormDlg.AddMode(layers, SelList);
                LinkToEntityFormDlg.Visible = true;
            }
            g3sel = null;
        }
        /// <summary>
        /// 构建三维体，根据已有地质面。
        /// </summary>
        private void LinkToEntityFormDlg_getInfo(ref Record rcd, ref SurfaceInfo info)
        {
            List<GeoAnySurface> g3surfs = new List<GeoAnySurface>();
            if (LinkToEntityFormDlg != null)
            {
                // The dialog's current model list replaces SelList, so GetGeoAnySurface below
                // reads what the dialog holds.
                SelList = LinkToEntityFormDlg.GetModes();
            }
            // Only rcd and info reach the caller through ref; the collected surfaces are cleared
            // and discarded.
            if (GetGeoAnySurface(ref g3surfs, ref rcd, ref info) < 1) { return; }

            g3surfs.Clear(); g3surfs = null;
        }

        /// <summary>
        /// Returns 0 when no active entity layer is set, SelList is empty, GetGeoAnySurface returns
        /// below 1, the user declines after the closure check or conversion fails; otherwise
        /// returns the ID of the appended entity.
        /// </summary>
        public long CreateEntityBySurf()
        {
            var atlay = ActiveLayerObj.GetActiveLayer(App, RalteTec.GeoObjects.GeomType.GeoLine3D, true);
            if (atlay == null)
            {
                System.Windows.Forms.MessageBox.Show("请设置当前编辑体图层！", "提示");
                return 0;
            }
            if (SelList.Count < 1)
            {
                return 0;
            }
            long newID = 0;

            GeoAnyEntity geoAnyEnt = new GeoAnyEntity();
            if (geoAnyEnt == null) { return newID; }
            List<GeoAnySurface> g3surfs = new List<GeoAnySurface>();
            if (g3surfs == null) { return newID; }
            Record rcd = new Record();
            SurfaceInfo ginfo = new SurfaceInfo();
            // rcd receives the attributes of the last selected surface having at least one field;
            // ginfo comes from that surface, or from the first readable item when none has
            // attributes.
            if (GetGeoAnySurface(ref g3surfs, ref rcd, ref ginfo) < 1) { return newID; }

            // If both field sets are non-empty, the user is offered to overwrite the target schema
            // when the counts differ or any name at the same index differs ignoring case. Example:
            // target [ID, Name] and source [id, name] match, so no prompt; source [ID, Age]
            // prompts. A non-empty target with an empty source is left unchanged without a prompt.
            var fds1 = ActiveLayerObj.GeoEnyCls.Fields;
            var fds2 = rcd.Fields.Clone();
            if (fds1.Count > 0)
            {
                if (fds2.Count > 0)
                {
                    if (fds1.Count != fds2.Count)
                    {
                        if (MessageBox.Show("选择的面的属性结构与辅助体的属性结构不一致，是否用选择的面的属性结构进行覆盖？", "提示",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ActiveLayerObj.GeoEnyCls.Fields = fds2.Clone();//覆盖
                        }
                    }
                    else
                    {
                        var cnt = fds1.Count;
                        bool bFound = true;
                        for (int i = 0; i < cnt; i++)
                        {
                            var fld1 = fds1.GetItem(i);
                            var fld2 = fds2.GetItem(i);
                            if (string.Compare(fld1.FieldName, fld2.FieldName, true) != 0)
                            {
                                bFound = false;
                                break;
                            }
                        }
                        if (!bFound)
                        {
                            if (MessageBox.Show("选择的面的属性结构与辅助体的属性结构不一致，是否用选择的面的属性结构进行覆盖？", "提示",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                ActiveLayerObj.GeoEnyCls.Fields = fds2.Clone();//覆盖
                            }
                        }
                    }
                }
            }
            else
            {
                // An empty target schema always prompts, even when the source has no fields
                // either.
                if (MessageBox.Show("当前存储结果属性结构无字段值，是否用选择的面的属性结构进行覆盖？", "提示",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ActiveLayerObj.GeoEnyCls.Fields = fds2.Clone();//覆盖
                }
            }

            // A result below 1 is treated as the selection not being closed; the user may still
            // continue, and newID is then overwritten by Append.
            newID = RalteTec.Geologic.Model.TraitModel.CGMdlingInsertPnts_.G3DSecDIFLibAPI_ISEntity(g3surfs.ToArray(), 0.00001);
            if (newID < 1)
            {
                //失败！！！

                System.Windows.Forms.MessageBoxButtons messButton = System.Windows.Forms.MessageBoxButtons.YesNo;
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("所选择的地质面不封闭，是否继续构体？", "提示", messButton);
                if (dr != DialogResult.Yes)
                {
                    return newID;
                }

            }
            // Nothing is appended if the conversion fails, and 0 is returned.
            if (RalteTec.Geologic.Model.TraitModel.GeoMode.SurfaceToEntity(g3surfs.ToArray(), ref geoAnyEnt) <= 0) { return 0; }
            // The entity takes fill color, pattern and texture scale from the chosen surface's
            // info.
            EntityInfo entInfo = new EntityInfo();
            entInfo.FillColor = ginfo.FillColor;
            entInfo.PatID = ginfo.PatID;
            entInfo.TextureScale = ginfo.TextureScale;

            // Append returns the new ID, which is recorded as a single Add operation in a history
            // block opened by Start and closed by End.
            newID = ActiveLayerObj.GeoEnyCls.Append(geoAnyEnt, rcd, entInfo);
            RalteTec.Edit3D.History.HistorySingle.Initialize(this.Ctrl);
            RalteTec.Edit3D.History.HistorySingle.Start(this.ToString());
            RalteTec.Edit3D.History.HistorySingle.AppendOperData(ActiveLayerObj.GeoEnyCls, newID, RalteTec.GeoMap.OperationType.Add);
            RalteTec.Edit3D.History.HistorySingle.End();
            // Only the new model is updated in the scene, then the layer's AddExpendNode property
            // is set to the new ID.
            GMRunTime.UpdateModel(App, ActiveLayerObj.GeoEnyCls.URL,(int)newID,Scene3D.ModelOperType.Add);
            var gmlayer = GMRunTime.GetGMLayerByURL(App, ActiveLayerObj.GeoEnyCls.URL) as GMSimpleLayer;
            if (gmlayer != null && gmlayer.m_g3dLayer != null)
            {
                gmlayer.m_g3dLayer.SetPropertyEx(GMSimpleLayer.AddExpendNode, newID.ToString());
            }         
            // SelList is cleared after creation, so a repeat call without a new pick returns 0 at
            // the SelList.Count check.
            Ctrl.Refresh();
            Ctrl.StopCustomDisplay();
            SelList.Clear();
            return newID;
        }

        /// <summary>
        /// Follows CreateEntityBySurf except that a field mismatch asks whether to continue (No
        /// returns 0 without touching the schema), only an empty target schema offers an overwrite,
        /// and the whole layer is refreshed without the tree property update.
        /// </summary>
        public long CreateEntityBySurf222()
        {
            var atlay = ActiveLayerObj.GetActiveLayer(App, RalteTec.GeoObjects.GeomType.GeoLine3D, true);
            if (atlay == null)
            {
                System.Windows.Forms.MessageBox.Show("请设置当前编辑体图层！", "提示");
                return 0;
            }
            if (SelList.Count < 1)
            {
                return 0;
            }
            long newID = 0;

            GeoAnyEntity geoAnyEnt = new GeoAnyEntity();
            if (geoAnyEnt == null) { return newID; }
            List<GeoAnySurface> g3surfs = new List<GeoAnySurface>();
            if (g3surfs == null) { return newID; }
            Record rcd = new Record();
            SurfaceInfo ginfo = new SurfaceInfo();
            if (GetGeoAnySurface(ref g3surfs, ref rcd, ref ginfo) < 1) { return newID; }

            var fds1 = ActiveLayerObj.GeoEnyCls.Fields;
            var fds2 = rcd.Fields.Clone();
            if (fds1.Count > 0)
            {
                if (fds2.Count > 0)
                {
                    if (fds1.Count != fds2.Count)
                    {
                        if (MessageBox.Show("选择的面的属性结构与辅助体的属性结构不一致，是否继续构体？", "提示",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        var cnt = fds1.Count;
                        // The loop stops at the first name mismatch either way: No aborts with 0,
                        // Yes breaks and continues building.
                        for (int i = 0; i < cnt; i++)
                        {
                            var fld1 = fds1.GetItem(i);
                            var fld2 = fds2.GetItem(i);
                            if (string.Compare(fld1.FieldName, fld2.FieldName, true) != 0)
                            {
                                if (MessageBox.Show("选择的面的属性结构与辅助体的属性结构不一致，是否继续构体？", "提示",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                {
                                    return 0;
                                }
                                else
                                {
                                    break;
                                }

                            }
                        }
                    }
                }
            }
            else
            {
                if (MessageBox.Show("当前辅助体属性结构无字段值，是否用选择的面的属性结构进行覆盖？", "提示",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ActiveLayerObj.GeoEnyCls.Fields = fds2.Clone();//覆盖
                }
            }

            newID = RalteTec.Geologic.Model.TraitModel.CGMdlingInsertPnts_.G3DSecDIFLibAPI_ISEntity(g3surfs.ToArray(), 0.00001);
            if (newID < 1)
            {
                //失败！！！

                System.Windows.Forms.MessageBoxButtons messButton = System.Windows.Forms.MessageBoxButtons.YesNo;
                System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("所选择的地质面不封闭，是否继续构体？", "提示", messButton);
                if (dr != DialogResult.Yes)
                {
                    return newID;
                }

            }
            if (RalteTec.Geologic.Model.TraitModel.GeoMode.SurfaceToEntity(g3surfs.ToArray(), ref geoAnyEnt) <= 0) { return 0; }
            EntityInfo entInfo = new EntityInfo();
            entInfo.FillColor = ginfo.FillColor;
            entInfo.PatID = ginfo.PatID;
            entInfo.TextureScale = ginfo.TextureScale;

            newID = ActiveLayerObj.GeoEnyCls.Append(geoAnyEnt, rcd, entInfo);
            RalteTec.Edit3D.History.HistorySingle.Initialize(this.Ctrl);
            RalteTec.Edit3D.History.HistorySingle.Start(this.ToString());
            RalteTec.Edit3D.History.HistorySingle.AppendOperData(ActiveLayerObj.GeoEnyCls, newID, RalteTec.GeoMap.OperationType.Add);
            RalteTec.Edit3D.History.HistorySingle.End();
            GMRunTime.UpdateModel(App, ActiveLayerObj.GeoEnyCls.URL);
            Ctrl.Refresh();
            Ctrl.StopCustomDisplay();
            SelList.Clear();
            return newID;
        }

        /// <summary>
        /// 获取一个面
        /// </summary>
        /// <param name="suflist">返回选择的面列表</param>
        /// <param name="rcd">属性值</param>
        /// <param name="ginfo">图元信息</param>
        /// <returns></returns>
        public int GetGeoAnySurface(ref List<GeoAnySurface> suflist, ref Record rcd, ref SurfaceInfo ginfo)
        {
            ModelInfo item = null;
            RalteTec.GeoDataBase.SFeatureCls cls = null;
            Record recd = null;
            bool bFindRec = false;
            // First pass: collects each GeoAnySurface and lets later items with non-empty
            // attributes overwrite rcd and ginfo. Example: A (no fields), B (3 fields), C (2
            // fields) gives C's record and info.
            for (int i = 0; i < SelList.Count; i++)
            {
                item = SelList[i];
                cls = Ctrl.GetScene(item.SddEntity).GetLayerEx((int)item.LayerIndex).GetData() as RalteTec.GeoDataBase.SFeatureCls;
                if (cls == null)
                {
                    continue;
                }

                IGeometry geoBase3D = cls.GetGeometry((long)item.ModelID);
                if (geoBase3D != null && geoBase3D is GeoAnySurface)
                {
                    suflist.Add(geoBase3D as GeoAnySurface);
                    //属性
                    recd = cls.GetAtt((long)item.ModelID);
                    if (recd != null && recd.Fields.Count > 0)
                    {
                        bFindRec = true;
                        rcd = recd;
                        ginfo = cls.GetInfo((long)item.ModelID) as SurfaceInfo;
                    }
                }
            }
            // When no surface has attributes, rcd keeps the caller's value and ginfo comes from
            // the first item whose layer data is an SFeatureCls.
            if (!bFindRec)
            {
                for (int i = 0; i < SelList.Count; i++)
                {
                    item = SelList[i];
                    cls = Ctrl.GetScene(item.SddEntity).GetLayerEx((int)item.LayerIndex).GetData() as RalteTec.GeoDataBase.SFeatureCls;
                    if (cls == null)
                    {
                        continue;
                    }
                    ginfo = cls.GetInfo((long)item.ModelID) as SurfaceInfo;
                    break;
                }
            }
            // csOK is returned even if suflist stays empty, so the result does not show how many
            // surfaces were found.
            return (int)CMDStatus.csOK;
        }

        /// <summary>
        /// 判断属性值是否相同
        /// </summary>
        /// <param name="rcd0"></param>
        /// <param name="rcd1"></param>
        /// <param name="fieldNames"></param>
        /// <returns></returns>
        private bool IsRcdSameFieldHasSameValue(Record rcd0, Record rcd1, List<String> fieldNames)
        {
            // Missing data counts as a match: a null record, null or empty name list, or null or
            // empty field set gives true. Otherwise a named field that reads as null in either
            // record gives false, as does a case-insensitive difference. Example: Name "Sand"
            // against "sand" gives true.
            if (rcd0 == null || rcd1 == null)
            {
                return true;
            }
            if (fieldNames == null)
            {
                return true;
            }
            if (fieldNames.Count == 0)
            {
                return true;
            }
            if (rcd0.Fields == null || rcd1.Fields == null)
            {
                return true;
            }
            if (rcd0.Fields.Count == 0 || rcd1.Fields.Count == 0)
            {
                return true;
            }

            string val0 = "";
            string val1 = "";
            for (int i = 0; i < fieldNames.Count; i++)
            {
                val0 = rcd0.GetFldToStr(fieldNames[i]);
                val1 = rcd1.GetFldToStr(fieldNames[i]);

                if (val0 != null && val1 != null)
                {
                    if (string.Compare(val0, val1, true) != 0)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same first pass as GetGeoAnySurface without the fallback, so when no surface has
        /// attributes both rcd and ginfo keep the caller's values.
        /// </summary>
        public int GetGeoAnySurfaces(ref List<GeoAnySurface> suflist, ref Record rcd, ref SurfaceInfo ginfo)
        {
            ModelInfo item = null;
            RalteTec.GeoDataBase.SFeatureCls cls = null;
            Record recd = null;
            for (int i = 0; i < SelList.Count; i++)
            {
                item = SelList[i];
                cls = Ctrl.GetScene(item.SddEntity).GetLayerEx((int)item.LayerIndex).GetData() as RalteTec.GeoDataBase.SFeatureCls;
                if (cls == null)
                {
                    continue;
                }

                IGeometry geoBase3D = cls.GetGeometry((long)item.ModelID);
                if (geoBase3D != null && geoBase3D is GeoAnySurface)
                {
                    suflist.Add(geoBase3D as GeoAnySurface);
                    //属性
                    recd = cls.GetAtt((long)item.ModelID);
                    if (recd != null && recd.Fields.Count > 0)
                    {
                        rcd = recd;
                        ginfo = cls.GetInfo((long)item.ModelID) as SurfaceInfo;
                    }
                }
            }
            return (int)CMDStatus.csOK;

        }

    }
}
