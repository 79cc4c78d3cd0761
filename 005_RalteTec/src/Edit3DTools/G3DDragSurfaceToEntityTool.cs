/*
 * Lets the user pick a surface model in the 3D scene and drag a copy of its boundary with an axis
 * handle. A surface built between the original and the moved boundary is written into the feature
 * class of the active entity layer. The constructor opens that target class through
 * GetSavePosition and wires up mouse, pick, undo/redo and tree events. A successful pick in
 * pickTool_Picked loads the surface's first boundary into lineDots and lineOrgDots and places the
 * G3DEditMoveTool handle. While the left button is held on a handle axis, OnMouseMove shifts
 * lineDots and UpdateLine appends the body once, then updates that same record by addOid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;

using RalteTec.PluginEngine;

using RalteTec.G3DMapping;
using RalteTec.G3DMapping.Com;
using RalteTec.G3DMappingBase;
namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// Scene tool that routes mouse and key input from the scene control to the move handle. All
    /// its state lives in the fields at the end of the class and is reset piecewise by undo/redo,
    /// by a right double-click and by Stop.
    /// </summary>
    public class G3DDragSurfaceToEntityTool : Scene3D.BasTool
    {
        public G3DDragSurfaceToEntityTool(IApplication app)
        {
            App = app;
            // With no application, nothing is hooked and the pick tool and mover are never
            // created.
            if (App == null)
            {
                return;
            }
            // Status panels are looked up by type name and either may stay null; every caption
            // update below checks for that.
            App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);

            control = (Scene3D.SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            // Without a scene control the constructor returns before any handler is registered.
            if (control == null)
            {
                return;
            }
            // Handlers are attached before GetSavePosition runs at the end, because that call may
            // invoke Stop, which removes them again.
            App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);
            dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;
            pickTool = new Scene3D.PickTool(control);
            pickTool.Picked += new Scene3D.PickTool.PickHandler(pickTool_Picked);
            pickTool.SetPickTolerance(8);
            moveingCatchDot = new Dot3D();
            movePntObj = new G3DEditMoveTool(control);
            // hasDot false lets the next successful pick attach the handle.
            hasDot = false;
            control.SetActiveTool(this);
            editType = GeomType.geomUnknown;

            // Unit scale by default; a pick replaces it with the picked model layer's scale.
            scale = new Dot3D(1.0, 1.0, 1.0);
            info = new SurfaceInfo();
            info.FillColor = 3;
            info.TransparentColor = 0;

            control.Cursor = Cursors.Default;
            label3DMgr = new Scene3D.Label3DManager();
            label3DMgr.SetActiveView(control);
            // Opaque green, stored as the unsigned ARGB value that the label manager takes as its
            // text colour.
            System.Drawing.Color bc = System.Drawing.Color.FromArgb(255, 0, 255, 0);
            colValue = (uint)bc.ToArgb();

            // Start starts pickTool, so pickTool must already exist at this point.
            Start();

            // Zero means no body has been appended yet; UpdateLine counts an append as done only
            // when the returned id is positive.
            addOid = 0;

            if (operateStatic != null)
            {
                string caption = "拉面生成体";
                App.PluginContainer.SetStaticCaption(operateStatic, caption);
            }
            control.Cursor = Cursors.Default;

            // After any undo or redo on this control, HistorySingle_AfterRedoUndoEvent drops the
            // handle.
            Edit3D.History.HistorySingle.Initialize(control);
            Edit3D.History.HistorySingle.AfterRedoUndoEvent += new GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            // sinfo is the display info passed to every Append and Update of the generated body in
            // UpdateLine.
            sinfo = new SurfaceInfo();
            sinfo.FillColor = 5;
            sinfo.LibID = 0;
            sinfo.PatID = -1;
            sinfo.TextureScale = 1;
            sinfo.TransparentColor = 0;


            // The delegate is kept in a field so that Stop can remove exactly this handler.
            TreeHand = new XtraEditTreeControl.ICommandUnvisiableHandle(XtraEditTreeControl_ICommandUnvisiableEvent);
            XtraEditTreeControl.ICommandUnvisiableEvent += TreeHand;
            // Runs last: when no entity layer is active it calls Stop, which undoes the
            // registrations above.
            GetSavePosition();
        }
        /// <summary>
        /// Compares the layers reported by the edit tree against the source class editSfcls. Both
        /// URLs are lower-cased and "/fds/" is rewritten to "/ds/" before a case-insensitive
        /// compare. For example, ".../fds/a" and ".../DS/a" count as the same layer. The loop
        /// returns at the first match.
        /// </summary>
        void XtraEditTreeControl_ICommandUnvisiableEvent(List<GMLayer> layers)
        {
            if (layers == null)
            {
                return;
            }
            if (editSfcls == null)
            {
                return;
            }

            string eurl = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                {
                    continue;
                }
                if (layers[i].m_layerURL == null)
                {
                    continue;
                }
                if (eurl.Contains("/fds/"))
                {
                    eurl = eurl.Replace("/fds/", "/ds/");
                }
                string cur = layers[i].m_layerURL.ToLower();
                if (cur.Contains("/fds/"))
                {
                    cur = cur.Replace("/fds/", "/ds/");
                }
                if (string.Compare(eurl, cur, true) == 0)
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Opens sfcls, the class that receives the generated body, from the active layer whose
        /// class geometry is entity. Any previously open sfcls is closed and disposed first.
        /// Without such a layer the tool stops. When the layer has no 3D layer, sfcls is left as it
        /// was.
        /// </summary>
        private void GetSavePosition()
        {
            GMSimpleLayer layer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.geomEntity);
            if (layer == null)
            {
                Stop();
                return;
            }
            if (layer.m_g3dLayer != null)
            {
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
        /// Handles a pick. It is ignored while a handle is attached (hasDot). A new surface can
        /// therefore be taken only after the handle is released by a left double-click, an
        /// undo/redo or a right double-click.
        /// </summary>
        void pickTool_Picked(object sender, Scene3D.Pick3DEventArgs e)
        {
            if (!e.IsSuccess)
            {
                return;
            }
            if (hasDot)
            {
                return;
            }
            if (movePntObj == null)
            {
                return;
            }
            if (e.Sel3DSet.Num < 1)
            {
                return;
            }
            Scene3D.ModelLayer editLayer0 = null;
            Dot3D moveingCatchDot0 = null;
            bool hasCatched = false;
            int hitIndex = 0;
            // Takes the first hit, in Sel3DSet order, whose layer is a region layer; hits without
            // a scene or layer are skipped. Its index is kept so the handle is placed at that hit.
            for (int i = 0; i < e.Sel3DSet.Num; i++)
            {
                mdinfo = new Scene3D.ModelInfo();
                mdinfo.LayerIndex = e.Sel3DSet[i].Info.LayerIndex;
                mdinfo.ModelID = e.Sel3DSet[i].Info.ModelID;
                mdinfo.SddEntity = e.Sel3DSet[i].Info.SddEntity;

                editScene = control.GetScene(mdinfo.SddEntity);
                if (editScene == null)
                {
                    continue;
                }
                editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
                if (editLayer == null)
                {
                    continue;
                }
                if (editLayer.GeometryType != GeomType.geomRegion)
                {
                    continue;
                }
                GMLayer gmLayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL);
                editLayer0 = editLayer as Scene3D.ModelLayer;
                moveingCatchDot0 = e.Sel3DSet[i].WorldPos;
                hasCatched = true;
                hitIndex = i;
                editmdinfo = new Scene3D.ModelInfo();
                editmdinfo.LayerIndex = mdinfo.LayerIndex;
                editmdinfo.ModelID = mdinfo.ModelID;
                editmdinfo.SddEntity = mdinfo.SddEntity;
                break;
            }
            if (!hasCatched || editLayer == null || editLayer0 == null || editScene == null || mdinfo == null || editmdinfo == null)
            {
                return;
            }
            mdinfo = new Scene3D.ModelInfo();
            mdinfo.LayerIndex = editmdinfo.LayerIndex;
            mdinfo.ModelID = editmdinfo.ModelID;
            mdinfo.SddEntity = editmdinfo.SddEntity;

            if (LastmdInfo != null)
            {
                // Picking the model already being edited restores hasDot, recreates the handle if
                // it was replaced, and keeps the
                // current boundary and appended body, so a repeated pick does not restart the
                // drag.
                if (LastmdInfo.LayerIndex == mdinfo.LayerIndex && LastmdInfo.ModelID == mdinfo.ModelID && LastmdInfo.SddEntity == mdinfo.SddEntity)
                {
                    if (!hasInit)
                    {
                        movePntObj.InitPos(nowDot);
                        hasInit = true;
                    }
                    hasDot = true;
                    return;
                }
            }
            // Scene and layer are looked up again from the chosen model info, since the same-model
            // check above may have returned early.
            editScene = control.GetScene(mdinfo.SddEntity);
            if (editScene == null)
            {
                return;
            }
            editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
            if (editLayer == null)
            {
                return;
            }
            editLayer0 = editLayer as Scene3D.ModelLayer;
            if (editLayer0 != null)
            {
                scale = editLayer0.GetScale();
            }
            // The previous source class is closed if it is still open, and is released before it
            // is replaced here.
            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                }
                editSfcls.Dispose();
                editSfcls = null;
            }
            editSfcls = new SFeatureCls();
            // If the source cannot be opened, LastmdInfo is left unchanged and no handle is
            // placed.
            if (!editSfcls.Open(editLayer.URL))
            {
                return;
            }

            // The handle is placed at the local position of the hit whose region layer matched.
            moveingCatchDot = e.Sel3DSet[hitIndex].LocalPos.Clone();
            editType = editSfcls.GeomType;
            // Only classes of type Terrain3D are accepted. Otherwise a label is shown at the hit,
            // and OnMouseMove clears it on the next move.
            if (editType != GeomType.Terrain3D)
            {
                label3DMgr.RemoveLabelAll();
                label3DMgr.AddLabelText("非法对象", moveingCatchDot, "宋体", 20.0f, colValue, true, 1E+20, 1E-20, Scene3D.ElevationType.ALTITUDE, "");
                return;
            }
            // The picked ModelID is used as the feature id in the source class.
            nowSurface = editSfcls.GetGeometry(mdinfo.ModelID) as GeoAnySurface;
            if (nowSurface == null)
            {
                return;
            }
            // Recorded before the boundary is read, and reset to null when no boundary exists, so
            // that picking the same model again retries the full load.
            LastmdInfo = new Scene3D.ModelInfo();
            LastmdInfo.LayerIndex = mdinfo.LayerIndex;
            LastmdInfo.ModelID = mdinfo.ModelID;
            LastmdInfo.SddEntity = mdinfo.SddEntity;

            List<Dots3D> bds = new List<Dots3D>();
            GeoMode.G3DGetSurfaceBoundary(nowSurface, ref bds);
            if (bds.Count < 1)
            {
                LastmdInfo = null;
                return;
            }
            // Only the first boundary ring is used. lineDots is shifted by drags while lineOrgDots
            // keeps the starting shape; both go to CreateSurface.
            lineDots = bds[0].Clone();
            lineOrgDots = lineDots.Clone();
            // A newly loaded surface makes the next drag append a new body instead of updating the
            // previous addOid.
            hasAppendLine = false;

            nowDot = moveingCatchDot.Clone();
            if (movePntObj == null)
            {
                return;
            }
            // InitPos is called only for the first placement of the current mover; later
            // placements move the existing handle.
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
                string caption = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                App.PluginContainer.SetStaticCaption(xyzStatic, caption);
            }
        }
        /// <summary>
        /// After undo/redo the mover is replaced and hasInit and hasDot are cleared, so the handle
        /// disappears until the next pick. LastmdInfo is kept, so picking the same model takes the
        /// early path and re-creates the handle at nowDot with the current boundary.
        /// </summary>
        void HistorySingle_AfterRedoUndoEvent(object sender, RalteTec.GeoMap.HistoryEventArgs e)
        {
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new G3DEditMoveTool(control);
                hasInit = false;
                hasDot = false;
                CatchAxis = 0;
            }
        }
        void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            Stop();
        }
        void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// pickTool is started before the base tool.
        /// </summary>
        public override void Start()
        {
            pickTool.Start();
            base.Start();
        }
        /// <summary>
        /// Unhooks all handlers, closes sfcls and editSfcls and resets both status captions before
        /// stopping pickTool and the base tool. Removing with new delegate instances works because
        /// C# delegates compare equal by target and method. The stored handlers are nulled, so a
        /// second call skips them.
        /// </summary>
        public override void Stop()
        {
            if (dbMouseHand != null)
            {
                control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }
            if (TreeHand != null)
            {
                XtraEditTreeControl.ICommandUnvisiableEvent -= TreeHand;
                TreeHand = null;
            }
            control.Cursor = Cursors.Default;
            App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);
            Edit3D.History.HistorySingle.AfterRedoUndoEvent -= new GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
            }
            if (sfcls != null)
            {
                sfcls.Close();
                sfcls.Dispose();
                sfcls = null;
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
            if (operateStatic != null)
            {
                string caption = "无操作";
                App.PluginContainer.SetStaticCaption(operateStatic, caption);
            }
            if (xyzStatic != null)
            {
                string caption = "坐标:";
                App.PluginContainer.SetStaticCaption(xyzStatic, caption);
            }
            pickTool.Stop();
            base.Stop();
        }
        /// <summary>
        /// Shifts every point of line by (dx, dy, dz) into a new Dots3D and replaces the caller's
        /// reference with a clone of it. For example, dx = 2 turns (1, 5, 0) into (3, 5, 0). A null
        /// line is left as it is.
        /// </summary>
        private void MoveLine(ref Dots3D line, double dx = 0, double dy = 0, double dz = 0)
        {
            if (line == null)
            {
                return;
            }
            Dot3D dot = new Dot3D();
            Dots3D line0 = new Dots3D();
            for (int i = 0; i < line.Count; i++)
            {
                dot = line.GetItem(i);
                dot.X += dx;
                dot.Y += dy;
                dot.Z += dz;
                line0.Append(dot);
            }
            line.Clear();
            line = line0.Clone();
        }
        /// <summary>
        /// Builds the body from lineOrgDots and the current lineDots. The first call with an open
        /// sfcls copies the source fields and appends the body. Later calls update the record
        /// addOid. If Append returns 0 or less, hasAppendLine stays false and the next move tries
        /// to append again.
        /// </summary>
        private void UpdateLine()
        {
            if (editSfcls == null || editScene == null || mdinfo == null || !hasDot || lineDots == null || lineOrgDots == null)
            {
                return;
            }
            // sfcls is opened in GetSavePosition only when the active entity layer has a 3D layer.
            // Without that layer it stays null and no body is written.
            if (sfcls != null && sfcls.HasOpen())
            {
                GeoAnySurface geoS = new GeoAnySurface();
                GeoMode.CreateSurface(lineOrgDots, lineDots, null, 0, ref geoS);
                if (!hasAppendLine)
                {
                    sfcls.Fields = editSfcls.Fields;
                    addOid = (int)sfcls.Append(geoS, null, sinfo);
                    if (addOid > 0)
                    {
                        hasAppendLine = true;
                    }
                }
                else
                {
                    sfcls.Update(addOid, geoS, null, sinfo);
                }
                // Refreshes the target layer in the scene after each write so the body follows the
                // drag.
                ComFunClass.UpdateLayer(App, control, sfcls.URL, 3, true);
            }
        }
        /// <summary>
        /// Searches scene 0 for the layer whose lower-cased URL equals url lower-cased and applies
        /// scale0 if it is a model layer. The scene is then refreshed at that layer's render index.
        /// Without a match nothing changes.
        /// </summary>
        private void SetScale(string url, Dot3D scale0)
        {
            Scene3D.Scene scene = control.GetScene(0);
            int rde = -1;
            if (scene != null)
            {
                long count = scene.LayerCount;
                Scene3D.G3DLayer layer = null;
                string gUrl = null;
                string url0 = url.ToLower();
                bool isok = false;
                for (int i = 0; i < count; i++)
                {
                    layer = scene.GetLayer(i);
                    if (layer == null)
                    {
                        continue;
                    }
                    gUrl = layer.URL.ToLower();
                    if (string.Compare(gUrl, url0) == 0)
                    {
                        isok = true;
                        rde = layer.GetLayerRenderIndex();
                        break;
                    }
                }
                if (isok)
                {
                    Scene3D.ModelLayer mdLayer = layer as Scene3D.ModelLayer;
                    if (mdLayer != null)
                    {
                        mdLayer.SetScale(scale0);
                    }
                    control.UpdateScene(scene, rde, Scene3D.LayerOperType.STATE);
                }
            }
        }
        /// <summary>
        /// The cursor and all labels are reset on every move. The handle logic runs only once the
        /// mover is initialised and a handle is attached.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            control.Cursor = Cursors.Default;

            if (label3DMgr != null)
            {
                label3DMgr.RemoveLabelAll();
            }
            if (!(movePntObj != null && hasInit))
            {
                return 0;
            }
            if (!hasDot)
            {
                return 0;
            }
            Dot3D moveDot = new Dot3D(nowDot.X, nowDot.Y, nowDot.Z);
            Dot3D deltaDot = new Dot3D(0.0, 0.0, 0.0);
            int catchAxis = 0;

            // moveDot receives the handle position and deltaDot the displacement. Values -1 to -6
            // mean the pointer is over an axis or plane and get a label. A value of 1 or more with
            // the button down moves the boundary.
            catchAxis = movePntObj.onMouseMove(sender, e, ref moveDot, ref deltaDot);
            CatchAxis = catchAxis;
            if (catchAxis <= -1)
            {
                control.Cursor = G3DCursors.CanMove;
                switch (catchAxis)
                {
                    case -1:
                        label3DMgr.AddLabelText("X 方向", moveDot, "宋体", 20.0f, colValue, true, 1E+20, 1E-20, Scene3D.ElevationType.ALTITUDE, "");
                        break;
                    case -2:
                        label3DMgr.AddLabelText("Y 方向", moveDot, "宋体", 20.0f, colValue, true, 1E+20, 1E-20, Scene3D.ElevationType.ALTITUDE, "");
                        break;
                    case -3:
                        label3DMgr.AddLabelText("Z 方向", moveDot, "宋体", 20.0f, colValue, true, 1E+20, 1E-20, Scene3D.ElevationType.ALTITUDE, "");
                        break;
                    case -4:
                        label3DMgr.AddLabelText("XOY 方向", moveDot, "宋体", 20.0f, colValue, true, 1E+20, 1E-20, Scene3D.ElevationType.ALTITUDE, "");
                        break;
                    case -5:
                        label3DMgr.AddLabelText("XOZ 方向", moveDot, "宋体", 20.0f, colValue, true, 1E+20, 1E-20, Scene3D.ElevationType.ALTITUDE, "");
                        break;
                    case -6:
                        label3DMgr.AddLabelText("YOZ 方向", moveDot, "宋体", 20.0f, colValue, true, 1E+20, 1E-20, Scene3D.ElevationType.ALTITUDE, "");
                        break;
                    default:
                        break;
                }
            }
            else
            {
                label3DMgr.RemoveLabelAll();
            }
            // MoveType, set in OnMouseDown, selects the delta components: 0 X, 1 Y, 2 Z, 3 XY, 4
            // XZ, 5 YZ. For example, MoveType 3 with delta (1, 2, 3) shifts every point by (1, 2,
            // 0). Any other value moves nothing, yet nowDot still follows and the body is
            // rewritten.
            if (lbtnDown && catchAxis >= 1)
            {
                switch (MoveType)
                {
                    case 0:
                        MoveLine(ref lineDots, deltaDot.X, 0.0, 0.0);
                        break;
                    case 1:
                        MoveLine(ref lineDots, 0.0, deltaDot.Y, 0.0);
                        break;
                    case 2:
                        MoveLine(ref lineDots, 0.0, 0.0, deltaDot.Z);
                        break;
                    case 3:
                        MoveLine(ref lineDots, deltaDot.X, deltaDot.Y, 0.0);
                        break;
                    case 4:
                        MoveLine(ref lineDots, deltaDot.X, 0.0, deltaDot.Z);
                        break;
                    case 5:
                        MoveLine(ref lineDots, 0.0, deltaDot.Y, deltaDot.Z);
                        break;
                    default:
                        break;
                }
                // nowDot tracks the handle, so a later re-pick of the same model re-creates the
                // handle here.
                nowDot = moveDot;
                if (xyzStatic != null)
                {
                    string caption = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                    App.PluginContainer.SetStaticCaption(xyzStatic, caption);
                }
                UpdateLine();
            }
            // Reports the move as handled while the mover has an active move type; otherwise the
            // base tool gets it.
            if (movePntObj.GetMoveType() >= 0)
            {
                return 1;
            }
            return base.OnMouseMove(sender, e);
        }
        /// <summary>
        /// Left button: a nonzero CatchAxis, recorded by the last move over a handle axis, returns
        /// 1 at once. Otherwise, when the mover catches the double-click, hasDot is cleared and the
        /// mouse-up is forwarded to pickTool, so the next pick is accepted.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CatchAxis != 0)
                {
                    return 1;
                }
                if (movePntObj.MoveCatched(sender, e, 0))
                {
                    hasDot = false;
                    pickTool.OnMouseUp(sender, e);
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                // Right button: LastmdInfo is zeroed so it no longer holds the edited model's
                // identity. The mover is replaced and an open source class is closed.
                CatchAxis = 0;
                if (LastmdInfo != null)
                {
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
                // After the next pick, a drag appends a new body; the one already written stays in
                // sfcls.
                hasAppendLine = false;
            }
            return base.OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// lbtnDown is set for any button, but only the left button engages the mover. A MoveType
        /// other than -1 means an axis was caught, and the scene's input tool stays disabled until
        /// OnMouseUp. Always returns 1.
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
        /// Any button release ends the drag, re-enables the input tool and resets MoveType to -1.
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
        /// Escape clears the control's active tool and returns 0 without base handling.
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                control.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// True once InitPos has been called on the current movePntObj; cleared whenever the mover
        /// is replaced.
        /// </summary>
        private bool hasInit = false;
        private Scene3D.SceneControl control;
        /// <summary>
        /// -1 when no axis is caught; 0 to 5 select the moved components in OnMouseMove.
        /// </summary>
        private int MoveType = -1;
        /// <summary>
        /// Handle position: it starts at the hit's local position and follows the handle during
        /// drags.
        /// </summary>
        private Dot3D nowDot;
        /// <summary>
        /// True while a handle is attached. It blocks new picks and gates OnMouseMove and
        /// OnMouseDown.
        /// </summary>
        private bool hasDot;
        private G3DEditMoveTool movePntObj;
        private IApplication App;

        /// <summary>
        /// Layer index, model id and entity of the last surface loaded, used to recognise a
        /// repeated pick of the same model.
        /// </summary>
        private Scene3D.ModelInfo LastmdInfo = null;
        /// <summary>
        /// True between OnMouseDown and OnMouseUp, for any button.
        /// </summary>
        private bool lbtnDown = false;

        private Scene3D.PickTool pickTool;

        private GeomType editType = GeomType.geomUnknown;
        private IStatic xyzStatic = null;
        private IStatic operateStatic = null;

        private Dot3D scale;
        private SurfaceInfo info;
        private uint colValue = 0;

        /// <summary>
        /// Source class of the picked surface; reopened on each new pick and closed by Stop and by
        /// a right double-click.
        /// </summary>
        private SFeatureCls editSfcls = null;
        private Scene3D.G3DLayer editLayer = null;
        private Scene3D.Scene editScene = null;
        private Dot3D moveingCatchDot;
        /// <summary>
        /// Model info of the chosen hit; its ModelID is the feature id read from editSfcls.
        /// </summary>
        private Scene3D.ModelInfo mdinfo;

        private GeoVarLine varLine = null;
        /// <summary>
        /// 更新的面Geometry
        /// </summary>
        private GeoAnySurface nowSurface = null;
        /// <summary>
        /// 面的逻辑边界
        /// </summary>
        private Dots3D lineDots;
        /// <summary>
        /// 面的原始边界（保存面的大小、姿态等）
        /// </summary>
        private Dots3D lineOrgDots;

        private SurfaceInfo sinfo = null;
        /// <summary>
        /// Target class opened by GetSavePosition; it receives the generated body.
        /// </summary>
        private SFeatureCls sfcls = null;
        /// <summary>
        /// True once the body for the current surface has been appended; after that UpdateLine
        /// updates addOid instead.
        /// </summary>
        private bool hasAppendLine = false;

        /// <summary>
        /// Id returned by Append for the generated body.
        /// </summary>
        private int addOid = 0;

        private Scene3D.Label3DManager label3DMgr = null;

        private MouseEventHandler dbMouseHand = null;

        XtraEditTreeControl.ICommandUnvisiableHandle TreeHand = null;
        /// <summary>
        /// Copy of the chosen hit's model info, taken inside the pick loop.
        /// </summary>
        Scene3D.ModelInfo editmdinfo = null;
        /// <summary>
        /// Last value returned by the mover's onMouseMove. A nonzero value makes a left
        /// double-click return early; it is reset to 0 on undo/redo and on a right double-click.
        /// </summary>
        private int CatchAxis = 0;
    }
}
