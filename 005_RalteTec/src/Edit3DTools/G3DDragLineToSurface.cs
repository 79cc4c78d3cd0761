/*
 * Drags a picked 3D polyline with a move gizmo and turns the sweep between its original and moved
 * positions into a surface feature. The constructor wires the scene control, picker, history and
 * tree events, then opens the output feature class of the active multi-surface layer. A pick loads
 * the line's vertices and puts the gizmo on the catch point. Each mouse drag or numeric dialog
 * entry offsets the working vertex copy, and the surface built from both vertex sets is appended
 * once and then updated in place. Stop detaches the handlers and closes the classes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.Scene3D;
using RalteTec.Edit3D.History;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Map;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// Tool that stays active on the scene control; mouse and key input drive the line move, and
    /// the output goes to a separate surface class.
    /// </summary>
    public class G3DDragLineToSurface : BasTool
    {
        SceneControl control;
        /// <summary>
        /// Gizmo position in world units: the local catch point multiplied per axis by the layer
        /// scale.
        /// </summary>
        private Dot3D nowDot;
        /// <summary>
        /// False until movePntObj.InitPos has run; after that the gizmo is repositioned with
        /// onMoveToPosition instead.
        /// </summary>
        private bool hasInit = false;
        /// <summary>
        /// True while a line is loaded and draggable. While it is set, pick results are ignored,
        /// and mouse move and down do nothing without it.
        /// </summary>
        private bool hasDot = false;
        private G3DEditMoveTool movePntObj = null;
        /// <summary>
        /// Handle chosen at mouse down by the gizmo; -1 means no drag, and 0 to 5 select X, Y, Z,
        /// XOY, XOZ and YOZ in OnMouseMove.
        /// </summary>
        private int MoveType = -1;
        /// <summary>
        /// Identity of the last loaded line; picking the same one again only re-arms hasDot and
        /// keeps the current vertices and surface.
        /// </summary>
        private ModelInfo LastmdInfo = null;
        IApplication App;
        PickTool pickTool;
        private bool lbtnDown = false;
        /// <summary>
        /// Scale of the picked line's layer; world deltas are divided by it to get local vertex
        /// offsets.
        /// </summary>
        Dot3D scale;
        SurfaceInfo info;

        SFeatureCls editSfcls;
        G3DLayer editLayer;
        Scene editScene;
        /// <summary>
        /// Pick position in the layer's local coordinates, used for the gizmo start and for labels.
        /// </summary>
        Dot3D moveingCatchDot;
        ModelInfo mdinfo;
        GeoVarLine varLine;

        /// <summary>
        /// Working copy of the line's vertices that the drags move; lineOrgDots keeps the vertices
        /// as loaded.
        /// </summary>
        Dots3D lineDots;
        Dots3D lineOrgDots;
        SFeatureCls sfcls;
        /// <summary>
        /// Set once the surface is appended; after that, UpdateLine rewrites feature addOid instead
        /// of appending again.
        /// </summary>
        bool hasAppendSurface = false;
        int addOid = 0;
        Label3DManager label3DMgr;

        GeomType editType = GeomType.GeomEmpty;

        IStatic xyzStatic = null;
        IStatic operateStatic = null;
        uint colValue = 0;

        /// <summary>
        /// Style given to every surface written into sfcls.
        /// </summary>
        SurfaceInfo sinfo = null;
        /// <summary>
        /// Returns early, leaving the tool unwired, if there is no application or scene control.
        /// GetSavePosition runs last and calls Stop when no multi-surface layer is active, which
        /// undoes this wiring.
        /// </summary>
        public G3DDragLineToSurface(IApplication app)
        {
            App = app;
            if (App == null)
                return;

            App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);

            control = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            if (control == null)
                return;
            App.ApplicationClosingEvent += new RalteTec.PluginEngine.ApplicationClosingHandler(App_ApplicationClosingEvent);
            dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;
            pickTool = new PickTool(control);
            pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);
            pickTool.SetPickTolerance(8);
            moveingCatchDot = new Dot3D();

            movePntObj = new G3DEditMoveTool(control);
            hasDot = false;
            // The tool makes itself the active tool before the picker is started below.
            control.SetActiveTool(this);
            editType = GeomType.GeomEmpty;

            scale = new Dot3D(1.0, 1.0, 1.0);
            info = new SurfaceInfo();
            info.FillColor = 3;
            info.TransparentColor = 0;

            control.Cursor = System.Windows.Forms.Cursors.Default;

            label3DMgr = new Label3DManager();
            label3DMgr.SetActiveView(control);

            System.Drawing.Color cl = System.Drawing.Color.FromArgb(255, 0, 255, 0);
            colValue = (uint)cl.ToArgb();

            Start();
            addOid = 0;

            if (operateStatic != null)
            {
                String text = "拉线生成面";
                App.PluginContainer.SetStaticCaption(operateStatic, text);
            }
            control.Cursor = System.Windows.Forms.Cursors.Default;

            HistorySingle.Initialize(control);
            // After undo or redo the gizmo and loaded line are reset; see
            // HistorySingle_AfterRedoUndoEvent.
            HistorySingle.AfterRedoUndoEvent += new RalteTec.GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            sinfo = new SurfaceInfo();
            sinfo.FillColor = 5;
            sinfo.LibID = 0;
            sinfo.PatID = -1;
            sinfo.TextureScale = 1.0f;
            sinfo.TransparentColor = 0;
            AddEvent();
            GetSavePosition();
        }

        /// <summary>
        /// Reacts to a layer scale change for the edited line class. URLs are compared
        /// case-insensitively after mapping "/fds/" to "/ds/", so both forms match. Only the first
        /// matching layer is handled. The gizmo's world position is rescaled by the ratio of the
        /// new scale to the old one. For example, nowDot.X = 10 with old scale.X 1 and new 2
        /// becomes 20. The new scale is then kept so later MoveLine calls divide by it.
        /// </summary>
        private void XtraEditTreeControl_ICommandChangeScaleEvent(List<GMLayer> layers, Dot3D scale0)
        {
            if (layers == null) return;

            if (editSfcls == null)
                return;
            String urlc = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                {
                    continue;
                }

                if (layers[i].m_layerURL == null) continue;

                if (urlc.Contains("/fds/"))
                {
                    urlc = urlc.Replace("/fds/", "/ds/");
                }
                String url1 = layers[i].m_layerURL.ToLower();
                if (url1.Contains("/fds/"))
                {
                    url1 = url1.Replace("/fds/", "/ds/");
                }
                if (String.Compare(urlc, url1, true) == 0)
                {
                    if (movePntObj != null && hasInit && nowDot != null)
                    {
                        nowDot.X *= scale0.X / scale.X;
                        nowDot.Y *= scale0.Y / scale.Y;
                        nowDot.Z *= scale0.Z / scale.Z;
                        movePntObj.onMoveToPosition(nowDot);
                    }
                    // A clone is stored so later changes to the caller's Dot3D do not alter the
                    // tool's scale.
                    scale = scale0.Clone();
                    return;
                }
            }
        }
        /// <summary>
        /// Each handler is detached and its field nulled, so a second call detaches nothing twice.
        /// </summary>
        private void RemoveEvent()
        {
            if (TreeHand != null)
            {
                XtraEditTreeControl.ICommandUnvisiableEvent -= TreeHand;
                TreeHand = null;
            }

            if (treeScaleHand != null)
            {
                XtraEditTreeControl.ICommandChangeScaleEvent -= treeScaleHand;
                treeScaleHand = null;
            }

        }
        /// <summary>
        /// The delegates are kept in fields so that RemoveEvent can detach the same instances.
        /// </summary>
        private void AddEvent()
        {
            TreeHand = new XtraEditTreeControl.ICommandUnvisiableHandle(XtraEditTreeControl_ICommandUnvisiableEvent);
            XtraEditTreeControl.ICommandUnvisiableEvent += TreeHand;

            treeScaleHand = new XtraEditTreeControl.ICommandScaleHandle(XtraEditTreeControl_ICommandChangeScaleEvent);
            XtraEditTreeControl.ICommandChangeScaleEvent += treeScaleHand;
        }
        XtraEditTreeControl.ICommandUnvisiableHandle TreeHand = null;
        XtraEditTreeControl.ICommandScaleHandle treeScaleHand = null;
        private void XtraEditTreeControl_ICommandUnvisiableEvent(List<GMLayer> layers)
        {
            if (layers == null) return;

            if (editSfcls == null)
                return;
            String urlc = editSfcls.URL.ToLower();

            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                {
                    continue;
                }
                if (layers[i].m_layerURL == null) continue;
                if (urlc.Contains("/fds/"))
                {
                    urlc = urlc.Replace("/fds/", "/ds/");
                }
                String url1 = layers[i].m_layerURL.ToLower();
                if (url1.Contains("/fds/"))
                {
                    url1 = url1.Replace("/fds/", "/ds/");
                }
                if (String.Compare(urlc, url1, true) == 0)
                {
                    return;
                }
            }
        }

        ModelInfo editmdinfo = null;
        G3DLayer saveLayer = null;
        /// <summary>
        /// Finds the active multi-surface layer that receives the generated surface; if there is
        /// none, the tool stops. Any previously open sfcls is closed and disposed before it is
        /// reopened at the layer's URL. saveLayer is kept so UpdateLine can refresh the view after
        /// each write.
        /// </summary>
        private void GetSavePosition()
        {
            GMSimpleLayer layer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.GeomMultiSurface);
            if (layer == null)
            {
                Stop();
                return;
            }
            if (layer.m_g3dLayer != null)
            {
                saveLayer = layer.m_g3dLayer;
                if (sfcls != null)
                {
                    sfcls.Close();
                    sfcls.Dispose();
                    sfcls = null;
                }
                sfcls = new SFeatureCls();
                sfcls.Open(layer.m_g3dLayer.URL);
            }
        }
        /// <summary>
        /// Loads a line for dragging from a pick. Picks are ignored while a line is already held.
        /// The loop stops at the first hit whose layer is a line layer and copies its identity into
        /// editmdinfo. mdinfo, editScene and editLayer are overwritten on every pass, so they are
        /// re-read afterwards from editmdinfo.
        /// </summary>
        void pickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (!e.IsSuccess)
                return;
            if (hasDot)
                return;
            if (movePntObj == null)
                return;
            if (e.Sel3DSet.Num < 1)
                return;
            int ii;
            ModelLayer modelLayer = null;
            Dot3D Dot0 = null;
            bool hasSel = false;
            for (ii = 0; ii < e.Sel3DSet.Num; ii++)
            {
                mdinfo = new ModelInfo();
                mdinfo.LayerIndex = e.Sel3DSet[ii].Info.LayerIndex;
                mdinfo.ModelID = e.Sel3DSet[ii].Info.ModelID;
                mdinfo.SddEntity = e.Sel3DSet[ii].Info.SddEntity;
                editScene = control.GetScene(mdinfo.SddEntity);
                if (editScene == null)
                    continue;
                editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
                if (editLayer != null)
                {
                    if (editLayer.GeometryType != RalteTec.GeoObjects.GeomType.GeomLin)
                        continue;
                    GMLayer gml = GMRunTime.GetGMLayerByURL(App, editLayer.URL);

                    modelLayer = (editLayer as ModelLayer);
                    Dot0 = e.Sel3DSet[ii].WorldPos;
                    hasSel = true;
                    editmdinfo = new ModelInfo();
                    editmdinfo.LayerIndex = mdinfo.LayerIndex;
                    editmdinfo.ModelID = mdinfo.ModelID;
                    editmdinfo.SddEntity = mdinfo.SddEntity;
                    break;
                }
            }
            // Returns when no hit in the set lies on a line layer.
            if (hasSel == false || editLayer == null || modelLayer == null || editScene == null || mdinfo == null
                || editmdinfo == null)
            {
                return;
            }
            scale = modelLayer.GetScale();
            mdinfo = new ModelInfo();
            mdinfo.LayerIndex = editmdinfo.LayerIndex;
            mdinfo.ModelID = editmdinfo.ModelID;
            mdinfo.SddEntity = editmdinfo.SddEntity;
            bool isBe = false;
            // Re-picking the same line keeps the working vertices and the appended surface, so
            // further drags keep editing that same surface.
            if (LastmdInfo != null)
            {
                if (LastmdInfo.LayerIndex == mdinfo.LayerIndex
                    && LastmdInfo.ModelID == mdinfo.ModelID
                    && LastmdInfo.SddEntity == mdinfo.SddEntity)
                {
                    hasDot = true;
                    return;
                }
            }
            editScene = control.GetScene(mdinfo.SddEntity);
            if (editScene == null)
                return;
            editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
            if (editLayer == null)
                return;
            modelLayer = editLayer as ModelLayer;
            if (modelLayer != null)
            {
                scale = modelLayer.GetScale();
            }
            // The edited class is reopened at the picked layer's URL so geometry and fields come
            // from the current line.
            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
            editSfcls = new SFeatureCls();
            isBe = editSfcls.Open(editLayer.URL);
            if (isBe == false)
                return;
            // The catch point is taken from the pick result of the line found in the loop.
            moveingCatchDot = e.Sel3DSet[ii].LocalPos.Clone();
            editType = editSfcls.GeomType;
            if (editType != RalteTec.GeoObjects.GeomType.GeomLin)
            {
                label3DMgr.RemoveLabelAll();
                label3DMgr.AddLabelText("非法对象", moveingCatchDot, "宋体", 20, colValue, true, 1.0e20, 1.0e-20, ElevationType.Surface, "");
            }
            else
            {
                varLine = (editSfcls.GetGeometry(mdinfo.ModelID) as GeoVarLine);
                if (varLine == null)
                    return;
                LastmdInfo = new ModelInfo();
                LastmdInfo.LayerIndex = mdinfo.LayerIndex;
                LastmdInfo.ModelID = mdinfo.ModelID;
                LastmdInfo.SddEntity = mdinfo.SddEntity;
                // The original vertices are snapshotted so that every surface is built from the
                // line as loaded to where it has been moved.
                lineDots = varLine.Get3Dots();
                lineOrgDots = lineDots.Clone();
                // A newly loaded line starts a new surface feature on the next update.
                hasAppendSurface = false;
                // The world position is the local catch point times the scale, for example local
                // (5, 2, 1) with scale (2, 2, 1) gives (10, 4, 1).
                nowDot = moveingCatchDot.Clone();
                nowDot.X *= scale.X;
                nowDot.Y *= scale.Y;
                nowDot.Z *= scale.Z;
                if (movePntObj == null)
                    return;
                // The gizmo is created at the first pick and moved on later picks.
                if (!hasInit)
                {
                    movePntObj.InitPos(nowDot);
                    hasInit = true;
                }
                else
                {
                    movePntObj.onMoveToPosition(nowDot);
                }
                hasDot = true;

                if (xyzStatic != null)
                {
                    String text;
                    text = "当前坐标: X = " + nowDot.X.ToString("0.000")
                        + ", Y = " + nowDot.Y.ToString("0.000")
                        + ", Z = " + nowDot.Z.ToString("0.000");
                    App.PluginContainer.SetStaticCaption(xyzStatic, text);
                }
            }
        }
        /// <summary>
        /// Undo or redo can change the line on disk, so the gizmo is recreated and all pick state
        /// is cleared. LastmdInfo = null makes the next pick reload the line even if it is the same
        /// one.
        /// </summary>
        private void HistorySingle_AfterRedoUndoEvent(object sender, RalteTec.GeoMap.HistoryEventArgs e)
        {
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new G3DEditMoveTool(control);
                hasInit = false;
                hasDot = false;
                CatchAxis = 0;
                LastmdInfo = null;
            }
        }
        void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            Stop();
        }

        void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// Starts the picker before the base tool so picks are handled as soon as the tool runs.
        /// </summary>
        public override void Start()
        {
            pickTool.Start();
            base.Start();
        }
        public override void Stop()
        {
            if (dbMouseHand != null)
            {
                // Stop undoes everything the constructor attached: the double-click handler, the
                // tree, history and closing events, the move tool, the open line and surface
                // classes, the dialog and the picker. The status captions are also reset.
                control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }
            RemoveEvent();
            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            HistorySingle.AfterRedoUndoEvent -= new RalteTec.GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            App.ApplicationClosingEvent -= new RalteTec.PluginEngine.ApplicationClosingHandler(App_ApplicationClosingEvent);

            control.Cursor = System.Windows.Forms.Cursors.Default;
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
            }

            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
            if (sfcls != null)
            {
                sfcls.Close();
                sfcls.Dispose();
                sfcls = null;
            }
            if (operateStatic != null)
            {
                String text = "无操作";
                App.PluginContainer.SetStaticCaption(operateStatic, text);
            }
            if (xyzStatic != null)
            {
                String text = "坐标:";
                App.PluginContainer.SetStaticCaption(xyzStatic, text);
            }
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }
            pickTool.Stop();
            base.Stop();
        }

        System.Windows.Forms.MouseEventHandler dbMouseHand = null;
        private int CatchAxis = 0;
        private MoveParam MoveParamDlg = null;
        /// <summary>
        /// Moves every vertex by a world offset. Each component is divided by the layer scale to
        /// get a local offset; for example, dx = 4 with scale.X = 2 adds 2 to every X. The result
        /// is built in a new Dots3D and replaces the caller's reference through ref. A null line is
        /// left unchanged.
        /// </summary>
        private void MoveLine(ref Dots3D line, double dx = 0.0, double dy = 0.0, double dz = 0.0)
        {
            if (line == null)
                return;
            Dot3D td = new Dot3D();
            Dots3D tdArray = new Dots3D();
            for (int i = 0; i < line.Count; i++)
            {
                td = line.GetItem(i);
                td.X += dx / scale.X;
                td.Y += dy / scale.Y;
                td.Z += dz / scale.Z;
                tdArray.Append(td);
            }
            line.Clear();
            line = tdArray.Clone();
        }
        /// <summary>
        /// Writes the surface for the current drag. It needs a loaded line and an open output
        /// class. The surface is created from lineOrgDots and lineDots. On the first call it is
        /// appended with the fields of the edited line class, and addOid is kept. hasAppendSurface
        /// is set only when the returned id is at least 1, so a failed append is tried again on the
        /// next call. Later calls update that same feature. After each write, the model is
        /// refreshed through GMRunTime when saveLayer is known.
        /// </summary>
        private void UpdateLine()
        {
            if (editSfcls == null || editScene == null || mdinfo == null || hasDot == false
                || varLine == null)
                return;
            // sfcls is opened only by GetSavePosition when an active multi-surface layer exists.
            // Without that layer it stays null and no surface is written.
            if (sfcls != null && sfcls.HasOpen())
            {
                GeoAnySurface gs = new GeoAnySurface();
                RalteTec.Geologic.Model.TraitModel.GeoMode.CreateSurface(lineOrgDots, lineDots, null, 0, ref gs);
                if (hasAppendSurface == false)
                {
                    sfcls.Fields = editSfcls.Fields;
                    addOid = (int)sfcls.Append(gs, null, sinfo);
                    if (addOid >= 1)
                        hasAppendSurface = true;
                    if (saveLayer != null)
                    {
                        int layerIndex = saveLayer.GetLayerRenderIndex();
                        GMRunTime.UpdateModel(App, sfcls.URL, addOid, ModelOperType.Add);
                    }
                }
                else
                {
                    sfcls.Update(addOid, gs, null, sinfo);
                    if (saveLayer != null)
                    {
                        int layerIndex = saveLayer.GetLayerRenderIndex();
                        GMRunTime.UpdateModel(App, sfcls.URL, addOid, ModelOperType.Add);
                    }
                }
            }
        }
        private void SetScale(string url, Dot3D scale0)
        {
            //不仅要设置，还需要更新
            Scene scence = control.GetScene(0);
            int renderIndex = -1;
            if (scence != null)
            {
                long layerCount = scence.LayerCount;
                G3DLayer g3dLayer = null;
                string urltemp;
                string urlc = url.ToLower();
                bool bgetlayer = false;
                for (int index = 0; index < layerCount; index++)
                {
                    g3dLayer = scence.GetLayer(index);
                    if (g3dLayer == null)
                        continue;
                    urltemp = g3dLayer.URL.ToLower();
                    if (String.Compare(urltemp, urlc) == 0)
                    {
                        bgetlayer = true;
                        renderIndex = g3dLayer.GetLayerRenderIndex();
                        break;
                    }
                }
                if (bgetlayer)
                {
                    ModelLayer modelLayer = g3dLayer as ModelLayer;
                    if (modelLayer != null)
                    {
                        modelLayer.SetScale(scale0);
                    }
                    control.UpdateScene(scence, renderIndex, LayerOperType.SetEnable);
                }
            }
        }
        /// <summary>
        /// Handles hover and drag on the gizmo. Labels are cleared on every move.
        /// movePntObj.onMouseMove reports the handle: -1 to -6 mark the handle under the cursor and
        /// get a direction label, and values of 1 or more mean a drag is in progress. While the
        /// button is down, the delta is applied to lineDots according to the MoveType stored at
        /// mouse down. nowDot then follows the gizmo, and the surface is rewritten on each move.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            control.Cursor = System.Windows.Forms.Cursors.Default;
            if (label3DMgr != null)
            {
                label3DMgr.RemoveLabelAll();
            }
            // Nothing happens until the gizmo exists and a line is held.
            if (movePntObj == null || !hasInit)
                return 0;

            if (!hasDot)
            {
                return 0;
            }
            Dot3D tempWorldMovePos = new Dot3D(nowDot.X, nowDot.Y, nowDot.Z);
            Dot3D tempWorldMoveDeltaPos = new Dot3D(0d, 0d, 0d);
            int catchAxis = 0;
            catchAxis = movePntObj.onMouseMove(sender, e, ref tempWorldMovePos, ref tempWorldMoveDeltaPos);
            // Kept for OnMouseDbClick, which ignores a left double-click while a handle is caught.
            CatchAxis = catchAxis;
            if (catchAxis < 0)
            {
                control.Cursor = G3DCursors.CanMove;
                switch (catchAxis)
                {
                    //移动到X方向
                    case -1:
                        label3DMgr.AddLabelText("X 方向", tempWorldMovePos, "宋体", 20, colValue, true, 1.0e20, 1.0e-20, ElevationType.Surface, "");
                        break;
                    case -2:
                        label3DMgr.AddLabelText("Y 方向", tempWorldMovePos, "宋体", 20, colValue, true, 1.0e20, 1.0e-20, ElevationType.Surface, "");
                        break;
                    case -3:
                        label3DMgr.AddLabelText("Z 方向", tempWorldMovePos, "宋体", 20, colValue, true, 1.0e20, 1.0e-20, ElevationType.Surface, "");
                        break;
                    //移动到XOY平面
                    case -4:
                        label3DMgr.AddLabelText("XOY 方向", tempWorldMovePos, "宋体", 20, colValue, true, 1.0e20, 1.0e-20, ElevationType.Surface, "");
                        break;
                    //移动到XOZ平面
                    case -5:
                        label3DMgr.AddLabelText("XOZ 方向", tempWorldMovePos, "宋体", 20, colValue, true, 1.0e20, 1.0e-20, ElevationType.Surface, "");
                        break;
                    //移动到YOZ平面
                    case -6:
                        label3DMgr.AddLabelText("YOZ 方向", tempWorldMovePos, "宋体", 20, colValue, true, 1.0e20, 1.0e-20, ElevationType.Surface, "");
                        break;
                }
            }
            else
            {
                label3DMgr.RemoveLabelAll();
            }
            // Dragging needs both the button flag from OnMouseDown and a positive axis code from
            // the gizmo.
            if (lbtnDown && catchAxis >= 1)
            {
                switch (MoveType)
                {
                    //移动到X方向
                    case 0:
                        MoveLine(ref lineDots, tempWorldMoveDeltaPos.X, 0.0, 0.0);
                        break;
                    //移动到Y方向
                    case 1:
                        MoveLine(ref lineDots, 0.0, tempWorldMoveDeltaPos.Y, 0.0);
                        break;
                    //移动到Z方向
                    case 2:
                        MoveLine(ref lineDots, 0.0, 0.0, tempWorldMoveDeltaPos.Z);
                        break;
                    //移动到XOY平面
                    case 3:
                        MoveLine(ref lineDots, tempWorldMoveDeltaPos.X, tempWorldMoveDeltaPos.Y, 0.0);
                        break;
                    //移动到XOZ平面
                    case 4:
                        // In the XOZ plane the Z offset is taken from the delta's Z component.
                        MoveLine(ref lineDots, tempWorldMoveDeltaPos.X, 0.0, tempWorldMoveDeltaPos.Z);
                        break;
                    //移动到YOZ平面
                    case 5:
                        MoveLine(ref lineDots, 0, tempWorldMoveDeltaPos.Y, tempWorldMoveDeltaPos.Z);
                        break;
                }
                // The gizmo's new world position becomes the base for the status text, for the E
                // dialog and for the next move.
                nowDot = tempWorldMovePos;
                if (xyzStatic != null)
                {
                    String text;
                    text = "当前坐标: X = " + nowDot.X.ToString("0.000")
                        + ", Y = " + nowDot.Y.ToString("0.000")
                        + ", Z = " + nowDot.Z.ToString("0.000");
                    App.PluginContainer.SetStaticCaption(xyzStatic, text);
                }
                UpdateLine();
            }
            // While the gizmo reports an active move, the event is consumed with 1 instead of
            // going to the base tool.
            if (movePntObj.GetMoveType() >= 0)
            {
                return 1;
            }
            return base.OnMouseMove(sender, e);
        }
        /// <summary>
        /// A left double-click on the gizmo releases the current line and passes the click on to
        /// the picker. A left double-click is ignored while a handle was caught on the last move. A
        /// right double-click resets the gizmo and closes the edited class. hasAppendSurface is
        /// cleared so the next drag starts a new surface.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CatchAxis != 0)
                    return 1;
                //双击捕捉到移动工具
                if (movePntObj.MoveCatched(sender, e, 0))
                {
                    hasDot = false;
                    pickTool.OnMouseUp(sender, e);
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                CatchAxis = 0;
                if (LastmdInfo != null)
                {
                    // The stored identity is zeroed so a later pick of the same line is not
                    // treated as a re-pick unless that line's ids are all zero.
                    LastmdInfo.LayerIndex = 0;
                    LastmdInfo.ModelID = 0;
                    LastmdInfo.SddEntity = 0;
                }
                if (movePntObj != null)
                {
                    movePntObj.Dispose();
                    movePntObj = null;
                    movePntObj = new G3DEditMoveTool(control);
                    hasInit = false;
                    hasDot = false;
                }
                if (editSfcls != null)
                {
                    if (editSfcls.HasOpen())
                    {
                        editSfcls.Close();
                        editSfcls.Dispose();
                        editSfcls = null;
                    }
                }
                hasAppendSurface = false;
            }
            return base.OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// lbtnDown is set for any button, but only the left button with a loaded line asks the
        /// gizmo for a handle. When a handle is taken, the control's input tool is disabled for the
        /// rest of the drag. The method always returns 1.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            lbtnDown = true;
            if (e.Button == MouseButtons.Left)
            {
                if (movePntObj != null && hasDot)
                {
                    MoveType = movePntObj.onMouseDown(sender, e);
                    if (MoveType != -1)
                    {
                        control.EnableInputTool(false);
                    }
                }
            }
            return 1;
        }
        /// <summary>
        /// Ends any drag. The input tool is re-enabled and MoveType is reset to -1 so later moves
        /// do not shift the line.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (movePntObj != null)
            {
                movePntObj.onMouseUp(sender, e);
            }
            lbtnDown = false;
            control.EnableInputTool(true);
            MoveType = -1;
            return base.OnMouseUp(sender, e);
        }
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return base.OnKeyDown(sender, e);
        }
        /// <summary>
        /// Escape clears the control's active tool. E opens a coordinate dialog, or reuses the open
        /// one, filled with the gizmo position. A new dialog is placed at the top-left screen
        /// corner of the scene control.
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                control.SetActiveTool(null);
                return 0;
            }
            if (e.KeyCode == Keys.E && nowDot != null)
            {
                if (MoveParamDlg == null)
                {
                    MoveParamDlg = new MoveParam(nowDot.X, nowDot.Y, nowDot.Z);
                    MoveParamDlg.OnOk += new MoveParam.EventHand(dlg_OnOk);
                    MoveParamDlg.OnCancel += new MoveParam.EventHand(dlg_OnCancel);
                    MoveParamDlg.FormClosed += new FormClosedEventHandler(MoveParamDlg_FormClosed);
                    Form pF = control.ParentForm;
                    if (pF != null)
                    {
                        int formHeight = pF.Height;
                        Size skecSize = control.Size;
                        MoveParamDlg.StartPosition = FormStartPosition.Manual;
                        Point pp = control.PointToScreen(new Point(0, 0));
                        MoveParamDlg.Location = new Point(pp.X, pp.Y);
                    }
                }
                MoveParamDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
                if (!MoveParamDlg.Visible)
                {
                    // Shown with the main window as owner so the dialog stays in front of it.
                    MoveParamDlg.Show(new Win32Window(XHelp.GetMainWindowHandle())); //要加，否则坐标窗口不同出现在MapGIS K9最 前面
                }
            }
            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// Disposing and nulling here makes the next E press build a new dialog.
        /// </summary>
        void MoveParamDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }
        }

        /// <summary>
        /// Cancel discards the dialog without moving anything.
        /// </summary>
        void dlg_OnCancel()
        {
            if (MoveParamDlg != null)
            {
                MoveParamDlg.Dispose();
                MoveParamDlg = null;
            }
        }

        /// <summary>
        /// Applies a numeric move from the dialog. For each axis, the absolute flag means the
        /// entered value is a target: the delta is the target minus the current value. Otherwise
        /// the value is the offset itself. For example, with nowDot.X = 10, absolute 15 gives dx =
        /// 5, while relative 15 gives dx = 15 and X = 25. The gizmo and dialog are updated, the
        /// line is offset through MoveLine, and the surface is rewritten.
        /// </summary>
        void dlg_OnOk()
        {
            double dx = 0, dy = 0, dz = 0;
            if (MoveParamDlg.isXPos)
            {
                dx = MoveParamDlg.X - nowDot.X;
                nowDot.X = MoveParamDlg.X;
            }
            else
            {
                dx = MoveParamDlg.X;
                nowDot.X += dx;
            }
            if (MoveParamDlg.isYPos)
            {
                dy = MoveParamDlg.Y - nowDot.Y;
                nowDot.Y = MoveParamDlg.Y;
            }
            else
            {
                dy = MoveParamDlg.Y;
                nowDot.Y += dy;
            }
            if (MoveParamDlg.isZPos)
            {
                dz = MoveParamDlg.Z - nowDot.Z;
                nowDot.Z = MoveParamDlg.Z;
            }
            else
            {
                dz = MoveParamDlg.Z;
                nowDot.Z += dz;
            }
            movePntObj.onMoveToPosition(nowDot);
            MoveParamDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
            MoveLine(ref lineDots, dx, dy, dz);
            UpdateLine();
            if (movePntObj != null)
            {
                // The gizmo gets a mouse-up with no sender or arguments to end its move state
                // after the programmatic move.
                movePntObj.onMouseUp(null, null);
            }
        }
    }
}
