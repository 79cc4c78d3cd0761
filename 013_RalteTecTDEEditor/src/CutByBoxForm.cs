/*
 * Lets the user place a box-shaped cutting solid over the model layer being edited and split that
 * layer's features into two new result classes. The form reads the layer's 3D extent into rt3d,
 * uses it to set the ranges of the point and size editors, and rebuilds a highlighted preview
 * solid in a private graphics set each time an axis or value changes. Cut hands the last preview
 * solid (cutObject) to a worker thread while a modal wait form shows progress and handles cancel
 * requests; the output classes are kept and added as layers only when the cut succeeds and is not
 * cancelled. A single instance is kept in a static field and reused by ShowForm. Closing the form
 * removes the preview and unsubscribes from the workspace event.
 */
using DevExpress.XtraEditors;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using RalteTec.UI.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using RalteTec.WorkSpace;

namespace RalteTec.TDEEditor
{
    public partial class CutByBoxForm : XtraForm
    {
        /// <summary>
        /// Used on close to give keyboard focus back to the parent window.
        /// </summary>
        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // Only a window owned by this process resolves to a Control; any other handle gives
            // null, and nothing is focused.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            return System.IntPtr.Zero;
        }
        /// <summary>
        /// The one instance ShowForm reuses; it stays set after the form is disposed, which is why
        /// ShowForm checks IsDisposed before reusing it.
        /// </summary>
        private static CutByBoxForm cutForm = null;
        private RalteTec.Scene3D.SceneControl sceneCtrl = null;
        /// <summary>
        /// False only while CutData runs on the worker thread; waitForm_CanCancel reads it to
        /// refuse closing the wait form mid-cut.
        /// </summary>
        private bool hasCompleted = true;
        /// <summary>
        /// Window handle stored by SetParentHandle and focused again when the form closes.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;
        /// <summary>
        /// Raised while the form sets its own editor values so the change handlers skip rebuilding
        /// the preview for each intermediate value.
        /// </summary>
        private bool bUpdating = false;
        /// <summary>
        /// Extent of the active model layer (axis-padded only when an axis is flat), used as the
        /// source for every editor range.
        /// </summary>
        private RalteTec.GeoObjects.Geometry3D.Rect3D rt3d = null;
        /// <summary>
        /// The solid last built for preview; CutData cuts with this object, not with a solid
        /// rebuilt from the current editor values.
        /// </summary>
        private RalteTec.GeoObjects.Geometry3D.IGeometry3D cutObject = null;
        private WaitForm waitForm;
        /// <summary>
        /// Last progress value reported to the wait form, in the 0..1 scale the cut callback uses;
        /// reset before each cut.
        /// </summary>
        private double oldprogress = 0;
        /// <summary>
        /// Display scale of the active model layer, applied to the preview and to the new result
        /// layers.
        /// </summary>
        private RalteTec.GeoObjects.Geometry.Dot3D scale = null;
        /// <summary>
        /// Created lazily by AppendEntity and deleted by ClearEntity, so at most one preview
        /// graphics set exists in the scene.
        /// </summary>
        private RalteTec.Scene3D.Graphics3D graphics3D = null;

        public CutByBoxForm(RalteTec.Scene3D.SceneControl ctrl)
        {
            InitializeComponent();
            sceneCtrl = ctrl;
            // The event is static, so this subscription keeps the form reachable until
            // CutByBoxForm_FormClosed removes it.
            WorkSpacePanel.Layer3DPropertyChangedEvent += new WorkSpacePanel.Layer3DPropertyChangedHandler(WorkSpacePanel_Layer3DPropertyChangedEvent);
            InitUI();
        }

        public RalteTec.Scene3D.SceneControl SceneControl
        {
            set
            {
                // Preview graphics belong to the old scene control, so they have to be deleted
                // through it before the field is replaced.
                ClearEntity();
                sceneCtrl = value;
            }

            get { return sceneCtrl; }
        }

        private void InitUI()
        {
            // Checking the Z radio and setting ranges would otherwise fire handlers that redraw
            // the preview before the ranges are ready; the single AppendEntity at the end draws it
            // once.
            bUpdating = true;
            rt3d = GetRange3D();
            checkEdit_Z.Checked = true;
            // Z is the starting axis, and the point editor for the chosen axis is the one left
            // disabled.
            ztBarContainerEdit_PntZ.Enabled = false;
            RefreshMaxMinLabel();
            bUpdating = false;
            AppendEntity();
        }

        private string ResultURL1
        {
            get { return buttonEdit_Result1.Text; }
        }
        private string ResultURL2
        {
            get { return buttonEdit_Result2.Text; }
        }
        private RalteTec.GeoDataBase.SFeatureCls GetActiveData()
        {
            RalteTec.GeoDataBase.SFeatureCls cls = null;
            // Returns null when the active edit layer is missing or is not a model layer, which
            // CutData reports as a failed cut.
            RalteTec.Scene3D.G3DLayer layer = CommMethod.GetActiveLayer(sceneCtrl, GeoMap.EditLayerType.EditModelLayerType);
            if (layer is RalteTec.Scene3D.ModelLayer)
            {
                cls = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
            }
            return cls;
        }

        /// <summary>
        /// With bRealValue true only axes of zero thickness are widened, by 5% of a tenth of the
        /// largest extent; with false every axis is widened by a quarter of its size on each side.
        /// Example: X 0..100, Y 0..50, Z 0..0 gives max 100 and dz 10, so true yields Z -0.5..0.5
        /// with X and Y unchanged, and false yields X -25..125, Y -12.5..62.5, Z -2.5..2.5.
        /// </summary>
        private RalteTec.GeoObjects.Geometry3D.Rect3D GetRange3D(bool bRealValue = true)
        {
            // Stays an empty Rect3D when there is no model layer or range, so callers always get
            // an object back.
            RalteTec.GeoObjects.Geometry3D.Rect3D rangeRect = new RalteTec.GeoObjects.Geometry3D.Rect3D();
            RalteTec.Scene3D.G3DLayer layer = CommMethod.GetActiveLayer(sceneCtrl, GeoMap.EditLayerType.EditModelLayerType);
            if (layer is RalteTec.Scene3D.ModelLayer)
            {
                var modelCls = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
                if (modelCls != null)
                {
                    var rect = modelCls.GetRange3D();
                    if (rect != null)
                    {
                        // Side effect: the layer's scale is cached here so the preview and the
                        // result layers use it later.
                        scale = ((layer as RalteTec.Scene3D.ModelLayer)).GetScale();
                        rangeRect = rect;
                        var dx = rect.XMax - rect.XMin;
                        var dy = rect.YMax - rect.YMin;
                        var dz = rect.ZMax - rect.ZMin;
                        var max = Math.Max(Math.Max(dx, dy), dz);
                        // All three extents zero (a single point) would leave nothing to pad with;
                        // 10 makes each padding base 1.
                        if (max == 0)
                            max = 10;
                        if (!bRealValue)
                        {
                            if (dx == 0) dx = max / 10;
                            if (dy == 0) dy = max / 10;
                            if (dz == 0) dz = max / 10;
                            rangeRect.XMin = rect.XMin - dx * 0.25;
                            rangeRect.XMax = rect.XMax + dx * 0.25;
                            rangeRect.YMin = rect.YMin - dy * 0.25;
                            rangeRect.YMax = rect.YMax + dy * 0.25;
                            rangeRect.ZMin = rect.ZMin - dz * 0.25;
                            rangeRect.ZMax = rect.ZMax + dz * 0.25;
                        }
                        else
                        {
                            if (dx == 0)
                            {
                                dx = max / 10;
                                rangeRect.XMin = rect.XMin - dx * 0.05;
                                rangeRect.XMax = rect.XMax + dx * 0.05;
                            }
                            if (dy == 0)
                            {
                                dy = max / 10;
                                rangeRect.YMin = rect.YMin - dy * 0.05;
                                rangeRect.YMax = rect.YMax + dy * 0.05;
                            }
                            if (dz == 0)
                            {
                                dz = max / 10;
                                rangeRect.ZMin = rect.ZMin - dz * 0.05;
                                rangeRect.ZMax = rect.ZMax + dz * 0.05;
                            }
                        }
                    }
                }
            }
            return rangeRect;
        }

        /// <summary>
        /// The two axes that lie in the chosen plane get point ranges from rt3d with the midpoint
        /// as value, the chosen axis gets a 0..0 range, and Length and Width get 0..extent with
        /// half the extent as value. Example in Z mode with X 0..100: PntX 0..100 at 50, Length
        /// 0..100 at 50. Values are rounded to 4 decimals.
        /// </summary>
        private void RefreshMaxMinLabel()
        {
            if (rt3d != null)
            {
                if (checkEdit_Z.Checked)
                {
                    ztBarContainerEdit_PntX.Min = Math.Round(rt3d.XMin, 4);
                    ztBarContainerEdit_PntX.Max = Math.Round(rt3d.XMax, 4);
                    ztBarContainerEdit_PntX.Value = Math.Round((rt3d.XMax + rt3d.XMin) / 2, 4);
                    ztBarContainerEdit_PntY.Min = Math.Round(rt3d.YMin, 4);
                    ztBarContainerEdit_PntY.Max = Math.Round(rt3d.YMax, 4);
                    ztBarContainerEdit_PntY.Value = Math.Round((rt3d.YMax + rt3d.YMin) / 2, 4);
                    // The Z-mode cut box spans the whole height, so PntZ is pinned to zero and
                    // disabled.
                    ztBarContainerEdit_PntZ.Min = 0;
                    ztBarContainerEdit_PntZ.Max = 0;
                    ztBarContainerEdit_PntZ.Value = 0;

                    ztBarContainerEdit_Length.Min = 0;
                    ztBarContainerEdit_Length.Max = Math.Round(rt3d.XMax - rt3d.XMin, 4);
                    ztBarContainerEdit_Length.Value = Math.Round((rt3d.XMax - rt3d.XMin) / 2, 4);
                    ztBarContainerEdit_Width.Min = 0;
                    ztBarContainerEdit_Width.Max = Math.Round(rt3d.YMax - rt3d.YMin, 4);
                    ztBarContainerEdit_Width.Value = Math.Round((rt3d.YMax - rt3d.YMin) / 2, 4);
                }
                else if (checkEdit_Y.Checked)
                {
                    ztBarContainerEdit_PntX.Min = Math.Round(rt3d.XMin, 4);
                    ztBarContainerEdit_PntX.Max = Math.Round(rt3d.XMax, 4);
                    ztBarContainerEdit_PntX.Value = Math.Round((rt3d.XMax + rt3d.XMin) / 2, 4);
                    ztBarContainerEdit_PntY.Min = 0;
                    ztBarContainerEdit_PntY.Max = 0;
                    ztBarContainerEdit_PntY.Value = 0;
                    ztBarContainerEdit_PntZ.Min = Math.Round(rt3d.ZMin, 4);
                    ztBarContainerEdit_PntZ.Max = Math.Round(rt3d.ZMax, 4);
                    ztBarContainerEdit_PntZ.Value = Math.Round((rt3d.ZMax + rt3d.ZMin) / 2, 4);

                    // In Y mode Length measures along Z and Width along X, which GetCutEntity
                    // relies on when it uses Length as the height.
                    ztBarContainerEdit_Length.Min = 0;
                    ztBarContainerEdit_Length.Max = Math.Round(rt3d.ZMax - rt3d.ZMin, 4);
                    ztBarContainerEdit_Length.Value = Math.Round((rt3d.ZMax - rt3d.ZMin) / 2, 4);
                    ztBarContainerEdit_Width.Min = 0;
                    ztBarContainerEdit_Width.Max = Math.Round(rt3d.XMax - rt3d.XMin, 4);
                    ztBarContainerEdit_Width.Value = Math.Round((rt3d.XMax - rt3d.XMin) / 2, 4);
                }
                else if (checkEdit_X.Checked)
                {
                    ztBarContainerEdit_PntX.Min = 0;
                    ztBarContainerEdit_PntX.Max = 0;
                    ztBarContainerEdit_PntX.Value = 0;
                    ztBarContainerEdit_PntY.Min = Math.Round(rt3d.YMin, 4);
                    ztBarContainerEdit_PntY.Max = Math.Round(rt3d.YMax, 4);
                    ztBarContainerEdit_PntY.Value = Math.Round((rt3d.YMax + rt3d.YMin) / 2, 4);
                    ztBarContainerEdit_PntZ.Min = Math.Round(rt3d.ZMin, 4);
                    ztBarContainerEdit_PntZ.Max = Math.Round(rt3d.ZMax, 4);
                    ztBarContainerEdit_PntZ.Value = Math.Round((rt3d.ZMax + rt3d.ZMin) / 2, 4);

                    // In X mode Length measures along Y and Width along Z.
                    ztBarContainerEdit_Length.Min = 0;
                    ztBarContainerEdit_Length.Max = Math.Round(rt3d.YMax - rt3d.YMin, 4);
                    ztBarContainerEdit_Length.Value = Math.Round((rt3d.YMax - rt3d.YMin) / 2, 4);
                    ztBarContainerEdit_Width.Min = 0;
                    ztBarContainerEdit_Width.Max = Math.Round(rt3d.ZMax - rt3d.ZMin, 4);
                    ztBarContainerEdit_Width.Value = Math.Round((rt3d.ZMax - rt3d.ZMin) / 2, 4);
                }
            }
            else
            {
                // No layer extent: every editor collapses to 0, so GetCutEntity sees zero sizes
                // and builds no solid.
                ztBarContainerEdit_PntX.Min = 0;
                ztBarContainerEdit_PntX.Max = 0;
                ztBarContainerEdit_PntX.Value = 0;
                ztBarContainerEdit_PntY.Min = 0;
                ztBarContainerEdit_PntY.Max = 0;
                ztBarContainerEdit_PntY.Value = 0;
                ztBarContainerEdit_PntZ.Min = 0;
                ztBarContainerEdit_PntZ.Max = 0;
                ztBarContainerEdit_PntZ.Value = 0;

                ztBarContainerEdit_Length.Min = 0;
                ztBarContainerEdit_Length.Max = 0;
                ztBarContainerEdit_Length.Value = 0;
                ztBarContainerEdit_Width.Min = 0;
                ztBarContainerEdit_Width.Max = 0;
                ztBarContainerEdit_Width.Value = 0;
            }
        }

        private void ClearEntity()
        {
            if (graphics3D != null)
            {
                // Graphics are emptied and then deleted from the same scene control that created
                // them; the field is cleared so the next AppendEntity creates a new set.
                graphics3D.RemoveAll();
                sceneCtrl.DeleteGraphics(graphics3D);
                graphics3D = null;
            }
        }
        private RalteTec.GeoObjects.Geometry3D.GeoAnyEntity GetCutEntity()
        {
            RalteTec.GeoObjects.Geometry3D.GeoAnyEntity geoEntity = null;
            double len = Convert.ToDouble(ztBarContainerEdit_Length.Value);
            double width = Convert.ToDouble(ztBarContainerEdit_Width.Value);
            // A zero Length or Width returns null, which AppendEntity shows as no preview and
            // CutData reports as a failed cut entity.
            if (len > 0 && width > 0)
            {
                geoEntity = new RalteTec.GeoObjects.Geometry3D.GeoAnyEntity();
                RalteTec.GeoObjects.Geometry.Dots dts = new RalteTec.GeoObjects.Geometry.Dots();

                // The quarter-padded extent is used so the axes the box spans completely reach
                // past the model on both sides.
                RalteTec.GeoObjects.Geometry3D.Rect3D rect3D = GetRange3D(false);
                double x = 0;
                double y = 0;
                double z = 0;
                double geo1X = 0;
                double geo1Y = 0;
                double geo2X = 0;
                double geo2Y = 0;
                float high = 0;
                float lower = 0;
                // Z mode: a len by width rectangle centred on (PntX, PntY) is extruded over the
                // padded Z range. Example x=50, y=25, len=50, width=25 gives corners (25,12.5) and
                // (75,37.5).
                if (checkEdit_Z.Checked)
                {
                    x = Convert.ToDouble(ztBarContainerEdit_PntX.Value);
                    y = Convert.ToDouble(ztBarContainerEdit_PntY.Value);
                    geo1X = x - len / 2;
                    geo2X = x + len / 2;
                    geo1Y = y - width / 2;
                    geo2Y = y + width / 2;
                    high = (float)(rect3D.ZMax - rect3D.ZMin);
                    lower = (float)(rect3D.ZMin);
                }
                else if (checkEdit_Y.Checked)
                {
                    // Y mode: X span width centred on PntX, full padded Y range, with PntZ as
                    // lower and Length as high.
                    x = Convert.ToDouble(ztBarContainerEdit_PntX.Value);
                    z = Convert.ToDouble(ztBarContainerEdit_PntZ.Value);
                    geo1X = x - width / 2;
                    geo2X = x + width / 2;
                    geo1Y = rect3D.YMin;
                    geo2Y = rect3D.YMax;
                    high = (float)len;
                    lower = (float)z;
                }
                else if (checkEdit_X.Checked)
                {
                    // X mode: full padded X range, Y span len centred on PntY, with PntZ as lower
                    // and Width as high.
                    y = Convert.ToDouble(ztBarContainerEdit_PntY.Value);
                    z = Convert.ToDouble(ztBarContainerEdit_PntZ.Value);
                    geo1X = rect3D.XMin;
                    geo2X = rect3D.XMax;
                    geo1Y = y - len / 2;
                    geo2Y = y + len / 2;
                    high = (float)width;
                    lower = (float)z;
                }
                // Five dots close the ring by repeating the first corner.
                dts.Append(new RalteTec.GeoObjects.Geometry.Dot(geo1X, geo1Y));
                dts.Append(new RalteTec.GeoObjects.Geometry.Dot(geo2X, geo1Y));
                dts.Append(new RalteTec.GeoObjects.Geometry.Dot(geo2X, geo2Y));
                dts.Append(new RalteTec.GeoObjects.Geometry.Dot(geo1X, geo2Y));
                dts.Append(new RalteTec.GeoObjects.Geometry.Dot(geo1X, geo1Y));

                RalteTec.GeoObjects.Geometry.IGeoLine line = new RalteTec.GeoObjects.Geometry.GeoVarLine(dts);
                RalteTec.GeoObjects.Geometry.GeoLines lns = new RalteTec.GeoObjects.Geometry.GeoLines();
                lns.Append(line);
                RalteTec.GeoObjects.Geometry.GeoPolygon plg = new RalteTec.GeoObjects.Geometry.GeoPolygon();
                plg.Append(lns);
                // The footprint is wrapped as line, line set and polygon, and then passed to this
                // call with high and lower to fill geoEntity with a closed solid.
                RalteTec.G3DAnalysis.GeoModeling.GeoModelCommon.CreateClosedSurByReg(geoEntity, plg, high, lower, null, 1);
            }
            return geoEntity;
        }
        /// <summary>
        /// Rebuilds the preview from the current editor values; called after every axis change,
        /// value change and layer scale change.
        /// </summary>
        private void AppendEntity(bool bClear = true)
        {
            if (bClear)
                ClearEntity();
            // cutObject is replaced even when the result is null, so a cut after an invalid size
            // reports a failed cut entity.
            cutObject = GetCutEntity();
            if (cutObject != null)
            {
                RalteTec.Scene3D.Model model = new RalteTec.Scene3D.Model();
                model = model.FromGeometry(cutObject as RalteTec.GeoObjects.Geometry.IGeometry) as RalteTec.Scene3D.Model;
                if (model != null)
                {
                    var surfaceInfo = new RalteTec.GeoObjects.Info.SurfaceInfo();
                    // Fill colour is set as index 3 with TransparentColor 0.
                    surfaceInfo.FillColor = 3;
                    surfaceInfo.TransparentColor = 0;
                    model.SetSurfaceInfo(surfaceInfo);

                    if (graphics3D == null)
                        graphics3D = sceneCtrl.CreateGraphics();

                    uint nIndex = graphics3D.Append(model as RalteTec.Scene3D.Model);

                    if (nIndex >= 0)
                    {
                        // The layer's scale is applied so the preview lines up with the displayed
                        // model.
                        if (scale != null)
                            graphics3D.SetScale(nIndex, scale);
                        graphics3D.HightDispMdl(nIndex, true, "");
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread started by simpleButton_Cut_Click and reports every outcome
        /// through waitForm. Returns true only when the cut call returns a positive count.
        /// </summary>
        private bool CutData()
        {
            hasCompleted = false;
            bool hasCut = false;
            if (cutObject != null)
            {
                RalteTec.GeoDataBase.SFeatureCls modelCls = GetActiveData();
                if (modelCls != null)
                {
                    RalteTec.GeoDataBase.DataBase db1, db2;
                    // Either result class may fail to be created; the branch below goes on if at
                    // least one exists.
                    RalteTec.GeoDataBase.SFeatureCls resultCls1 = CommMethod.CreateVectCLS(ResultURL1, modelCls, out db1, RalteTec.GeoObjects.GeomType.geomNODE) as RalteTec.GeoDataBase.SFeatureCls;

                    RalteTec.GeoDataBase.SFeatureCls resultCls2 = CommMethod.CreateVectCLS(ResultURL2, modelCls, out db2, RalteTec.GeoObjects.GeomType.geomNODE) as RalteTec.GeoDataBase.SFeatureCls;
                    if (resultCls1 != null || resultCls2 != null)
                    {

                        RalteTec.GeoObjects.Info.GeomInfo gInfo1 = CommMethod.CreateInfo(modelCls, System.Drawing.Color.Green);
                        RalteTec.GeoObjects.Info.GeomInfo gInfo2 = CommMethod.CreateInfo(modelCls, System.Drawing.Color.Orange);

                        RalteTec.G3DAnalysis.ModelCut.G3DModelCut cut = new RalteTec.G3DAnalysis.ModelCut.G3DModelCut();
                        cut.CutProgress += this.cut_CutProgress;
                        waitForm.SetProgress(Plugin.Properties.Resources.String_CutByBox, Plugin.Properties.Resources.String_CuttingSFcls + modelCls.ClsName, 0, 100, false, false);
                        // If only one result class exists it is passed for both output slots, so
                        // both parts land in the same class.
                        var res = cut.CutSFCls(modelCls, cutObject, null, resultCls1 != null ? resultCls1 : resultCls2, gInfo1, resultCls2 != null ? resultCls2 : resultCls1, gInfo2);
                        // After a cancel the wait form is closed here because the final success
                        // message below is skipped.
                        if (waitForm.Canceled)
                            waitForm.Close();
                        hasCut = res > 0;

                        if (resultCls1 != null)
                        {
                            int nID1 = resultCls1.ClsID;
                            string url1 = resultCls1.URL;
                            // The class is closed before removing or reopening it by URL; its ID
                            // and URL are read first because they are needed afterwards.
                            resultCls1.Close();
                            // On failure or cancel the empty result class is deleted from its
                            // database so no partial output is left.
                            if (res <= 0 || waitForm.Canceled)
                            {
                                RalteTec.GeoDataBase.SFeatureCls.Remove(db1, nID1);
                            }
                            else
                            {
                                if (!waitForm.Canceled)
                                    AddModelLayer(url1);
                            }
                        }
                        if (resultCls2 != null)
                        {
                            int nID2 = resultCls2.ClsID;
                            string url2 = resultCls2.URL;
                            resultCls2.Close();
                            if (res <= 0 || waitForm.Canceled)
                            {
                                RalteTec.GeoDataBase.SFeatureCls.Remove(db2, nID2);
                            }
                            else
                            {
                                if (!waitForm.Canceled)
                                    AddModelLayer(url2);
                            }
                        }
                        if (!waitForm.Canceled)
                        {
                            waitForm.SetProgress(Plugin.Properties.Resources.String_CutByBox, Plugin.Properties.Resources.String_CutSFcls + (res > 0 ? Plugin.Properties.Resources.String_Sucess : Plugin.Properties.Resources.String_Fail) + "!", 100, 100, true, false);
                        }
                        // Both databases are closed here whether or not the cut succeeded.
                        if (db1 != null)
                        {
                            db1.Close();
                        }
                        if (db2 != null)
                        {
                            db2.Close();
                        }
                    }
                    else
                    {
                        waitForm.SetProgress(Plugin.Properties.Resources.String_CutByBox, Plugin.Properties.Resources.String_FailedCreateAndInputPath, 0, 100, false, true);
                    }
                }
                else
                {
                    waitForm.SetProgress(Plugin.Properties.Resources.String_CutByBox, Plugin.Properties.Resources.String_CutSFcls + Plugin.Properties.Resources.String_Fail + "!", 0, 100, false, true);
                }
            }
            else
            {
                waitForm.SetProgress(Plugin.Properties.Resources.String_CutByBox, Plugin.Properties.Resources.String_FailedCreateCutEntity, 0, 100, false, true);
            }
            // Reset on every path so the wait form can be closed afterwards.
            hasCompleted = true;
            return hasCut;
        }

        /// <summary>
        /// Progress callback from the cut, on the worker thread. Updates are sent only when
        /// progress rose by at least 0.01, so 0.005 after 0 is skipped and 0.012 is shown as 1 of
        /// 100.
        /// </summary>
        private void cut_CutProgress(RalteTec.GeoDataBase.SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg)
        {
            if (progress - oldprogress >= 0.01)
            {
                waitForm.SetProgress(Plugin.Properties.Resources.String_CutByBox,
                    Plugin.Properties.Resources.String_CuttingSFcls + sfcls.ClsName + "，OID=" + oid,
                    (int)(progress * 100), 100, false, false);
                oldprogress = progress;
            }
            // Cancel is passed back on every callback, including throttled ones, so a cancel
            // request reaches the cut promptly.
            cancel = waitForm.Canceled;
        }

        /// <summary>
        /// Proposes two unused result names beside the source class. Example: if "A_cut" is free,
        /// Result1 gets URL + "_cut"; the second loop must move at least once (suffix ==
        /// suffixTemp), giving "_cut0" if that is free. If "A_cut" exists, the first loop gives
        /// "_cut0" and the second "_cut1".
        /// </summary>
        private void FillResultPath()
        {
            RalteTec.Scene3D.G3DLayer layer = CommMethod.GetActiveLayer(sceneCtrl, GeoMap.EditLayerType.EditModelLayerType);
            if (layer is RalteTec.Scene3D.ModelLayer)
            {
                RalteTec.GeoDataBase.SFeatureCls modelCls = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
                if (modelCls != null)
                {
                    RalteTec.GeoDataBase.DataBase db = modelCls.GDataBase;
                    if (db != null)
                    {
                        string clsName = modelCls.ClsName;
                        if (!string.IsNullOrEmpty(clsName))
                        {
                            int index = 0;
                            string suffix = "_cut";
                            // Existence is checked against the class name in the same database,
                            // while the text box gets the full URL with the suffix.
                            while (db.XClsIsExist(RalteTec.GeoDataBase.XClsType.RST_SFT_CLS, clsName + suffix) > 0)
                            {
                                suffix = "_cut" + index++;
                            }
                            buttonEdit_Result1.Text = modelCls.URL + suffix;
                            string suffixTemp = suffix;
                            while (db.XClsIsExist(RalteTec.GeoDataBase.XClsType.RST_SFT_CLS, clsName + suffix) > 0 || suffix == suffixTemp)
                            {
                                suffix = "_cut" + index++;
                            }
                            buttonEdit_Result2.Text = modelCls.URL + suffix;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a result class as a new model layer in the first scene. Example: "a/b/A_cut" is
        /// named "A_cut"; a URL without "/" after position 0 uses the default layer name.
        /// </summary>
        private void AddModelLayer(string url)
        {
            if (sceneCtrl != null && !string.IsNullOrEmpty(url))
            {
                RalteTec.Scene3D.Scene scene = sceneCtrl.GetScene(0);
                if (scene != null)
                {
                    MethodInvoker m = null;
                    string name = Plugin.Properties.Resources.String_NewModelLayer;
                    int index = url.LastIndexOf("/");
                    if (index > 0)
                    {
                        name = url.Substring(index + 1);
                    }
                    RalteTec.Scene3D.ModelLayer newLayer = new RalteTec.Scene3D.ModelLayer() { URL = url, Name = name };
                    // The source layer's scale is copied so the result lines up with the original
                    // model.
                    if (scale != null)
                    {
                        newLayer.SetScale(scale);
                    }
                    if (newLayer.ConnectData())
                    {
                        // CutData calls this from the worker thread, so appending to the scene is
                        // marshalled to the scene control's UI thread.
                        if (sceneCtrl.InvokeRequired)
                        {
                            sceneCtrl.Invoke(m ?? (m = new MethodInvoker(() =>
                            {
                                scene.Append(newLayer);
                            })));
                        }
                        else
                        {
                            scene.Append(newLayer);
                        }
                    }
                }
            }
        }

        private void WorkSpacePanel_Layer3DPropertyChangedEvent(G3DLayer layer, string propertyName)
        {
            // Only scale changes matter, and only while the form is shown, since the preview
            // depends on the cached scale.
            if (propertyName == "Scale3D" && this.Visible)
            {
                RalteTec.Scene3D.G3DLayer curLayer = CommMethod.GetActiveLayer(sceneCtrl, GeoMap.EditLayerType.EditModelLayerType);
                // Handles are compared so scale changes on other layers are ignored.
                if (curLayer is RalteTec.Scene3D.ModelLayer && layer.Handle == curLayer.Handle)
                {
                    scale = ((curLayer as RalteTec.Scene3D.ModelLayer)).GetScale();
                    AppendEntity();
                }
            }
        }

        /// <summary>
        /// Shared by all three axis radios. Recomputes the editor ranges for the checked axis,
        /// disables the point editor for the sender's axis and enables the other two, and then
        /// redraws.
        /// </summary>
        private void ckEdit_X_CheckedChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                var ckEdit = sender as CheckEdit;
                if (ckEdit != null)
                {
                    RefreshMaxMinLabel();
                    ztBarContainerEdit_PntX.Enabled = (ckEdit != checkEdit_X);
                    ztBarContainerEdit_PntY.Enabled = (ckEdit != checkEdit_Y);
                    ztBarContainerEdit_PntZ.Enabled = (ckEdit != checkEdit_Z);
                    AppendEntity();
                }
            }
        }
        /// <summary>
        /// Shared by all five value editors; any value change redraws the preview unless the form
        /// is setting values itself.
        /// </summary>
        private void ztBarContainerEdit_PntX_EditValueChanged(object sender, EventArgs e)
        {
            if (!bUpdating)
            {
                AppendEntity();
            }
        }

        /// <summary>
        /// Shared by both result boxes; the chosen path goes into whichever box raised the click,
        /// and the dialog is disposed either way.
        /// </summary>
        private void buttonEdit_ResultCls_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBSaveFileDialog saveFileDialog = new GDBSaveFileDialog();
            saveFileDialog.Filter = Plugin.Properties.Resources.String_SFCls + "|sfcls";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var ctrl = sender as ButtonEdit;
                if (ctrl != null)
                {
                    ctrl.Text = saveFileDialog.FileName;
                }
            }
            saveFileDialog.Dispose();
        }
        private void simpleButton_Cut_Click(object sender, EventArgs e)
        {
            // Both result paths are required, even though CutData can work with only one class
            // created.
            if (string.IsNullOrEmpty(buttonEdit_Result1.Text) || string.IsNullOrEmpty(buttonEdit_Result2.Text))
            {
                PlugUtility.XMessageBox.Information(RalteTec.TDEEditor.Plugin.Properties.Resources.String_SelectResultClassPath);
                return;
            }
            // A new wait form per cut; its cancel check is wired before the worker starts.
            waitForm = new WaitForm(false, true);
            waitForm.CanCancel += new WaitForm.CanCancelHandler(waitForm_CanCancel);
            oldprogress = 0;
            System.Threading.Thread workerThread = new System.Threading.Thread(delegate()
            {
                CutData();
            });
            // The worker runs in a single-threaded apartment, as CutData's library calls may need
            // it.
            workerThread.SetApartmentState(System.Threading.ApartmentState.STA);
            workerThread.Start();
            // ShowDialog blocks this click handler until the wait form closes, so the form cannot
            // start a second cut meanwhile.
            waitForm.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle()));
        }

        /// <summary>
        /// Asked by the wait form before it closes; returns false while the worker is still running
        /// and shows a wait message instead.
        /// </summary>
        private bool waitForm_CanCancel()
        {
            bool canClose = true;
            ////说明计算线程未结束
            if (!hasCompleted)
                canClose = false;

            if (!canClose)
            {
                waitForm.SetMessage(Plugin.Properties.Resources.String_RequestCancellationWait);
            }
            return canClose;
        }
        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();

        }
        private void CutByBoxForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing the static handler lets the closed form be released and stops it redrawing
            // after closing.
            WorkSpacePanel.Layer3DPropertyChangedEvent -= new WorkSpacePanel.Layer3DPropertyChangedHandler(WorkSpacePanel_Layer3DPropertyChangedEvent);
            ClearEntity();
            // Focus goes back to the window set by ShowForm through SetParentHandle.
            SetFocus(_pHandle);
        }
        private void CutByBoxForm_Load(object sender, EventArgs e)
        {
            // Result names are proposed on load, so each new instance suggests names that are free
            // at that time.
            FillResultPath();
        }

        /// <summary>
        /// Three cases: no instance yet creates one centred on the parent; a disposed instance is
        /// replaced at the old location; a live instance is reused in place. The instance is shown
        /// modeless with the main window as owner, or activated if already visible.
        /// </summary>
        public static CutByBoxForm ShowForm(RalteTec.Scene3D.SceneControl sceceCtrl)
        {
            if (cutForm == null)
            {
                cutForm = new CutByBoxForm(sceceCtrl);
                cutForm.StartPosition = FormStartPosition.CenterParent;
            }
            else if (cutForm.IsDisposed || cutForm.Disposing)
            {
                System.Drawing.Point pt = cutForm.Location;
                cutForm = new CutByBoxForm(sceceCtrl);
                cutForm.StartPosition = FormStartPosition.Manual;
                cutForm.Location = pt;
            }
            else if (cutForm != null)
            {
                cutForm.StartPosition = FormStartPosition.Manual;
            }
            cutForm.SetParentHandle(XHelp.GetMainWindowHandle());
            if (cutForm.Visible)
            {
                cutForm.Activate();
            }
            else
            {
                cutForm.Show(new Win32Window(XHelp.GetMainWindowHandle()));
            }
            return cutForm;
        }

        /// <summary>
        /// Closes the instance only while visible, which runs FormClosed cleanup.
        /// </summary>
        public static void CloseForm()
        {
            if (cutForm != null && cutForm.Visible)
            {
                cutForm.Close();
            }
        }

        public static CutByBoxForm CutForm
        {
            get
            {
                return cutForm;
            }
        }

        /// <summary>
        /// Stores the window to focus when the form closes; ShowForm sets it to the main window.
        /// </summary>
        public void SetParentHandle(IntPtr handle)
        {
            _pHandle = handle;
        }

    }
}
