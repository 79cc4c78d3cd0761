/*
 * Drives an interactive 3D tool that moves (operation 0) or copies (operation 1) line features
 * picked in a scene control. Picks from a PickTool reach pickTool_Picked, which toggles entries in
 * the parallel selInfos and infoPos lists, reopens the layer's feature class and places a
 * G3DEditMoveTool gizmo at the last picked point, scaled into display space. Dragging a gizmo
 * handle calls UpdateLine on each mouse move to shift the working geometries and draw a preview,
 * and the left mouse-up writes them back through UpdateLineToSfcls; the E key does the same
 * through a MoveParam dialog. Undo/redo, tree visibility, layer deletion and map open/close events
 * reset or adjust this shared state, and Stop releases every subscription and resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using System.Xml.Serialization;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects.Info;
using RalteTec.Geologic.Model;
using RalteTec.GeoObjects;
using static RalteTec.GeoMap.EditHistory;
using RalteTec.GeoMap;
using System.IO;
using System.Drawing;
using DevExpress.XtraEditors;
using RalteTec.PlugUtility;
using RalteTec.Geologic.Model.TraitModel;

using RalteTec.PluginEngine;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// Active tool of a SceneControl: it handles mouse and key input itself, leaves hit-testing to
    /// a PickTool and axis dragging to a G3DEditMoveTool.
    /// </summary>
    public class EditToolMoveLinesPlus : Scene3D.BasTool
    {
        Scene3D.SceneControl control;
        /// <summary>
        /// Gizmo position in displayed (scaled) coordinates; null until the first pick, and
        /// OnMouseMove reads it only after hasInit is set.
        /// </summary>
        GeoObjects.Geometry.Dot3D nowDot;
        /// <summary>
        /// True once the gizmo has been placed by InitPos; set back to false whenever the gizmo is
        /// recreated.
        /// </summary>
        private bool hasInit = false;
        /// <summary>
        /// True after a pick left at least one line selected; gates gizmo handling on mouse-down
        /// and every key except Esc, Tab and X.
        /// </summary>
        private bool hasLine = false;
        Geologic.Model.TraitModel.G3DEditMoveTool movePntObj;
        /// <summary>
        /// Handle code returned by the gizmo on mouse-down, -1 when no handle was hit; OnMouseMove
        /// maps 0 to 5 onto axes and planes.
        /// </summary>
        private int MoveType = -1;
        /// <summary>
        /// 0 moves the picked lines, 1 copies them and moves the copies; fixed by the constructor
        /// argument.
        /// </summary>
        private int editOperType = 0;

        private PluginEngine.IApplication App;
        private Scene3D.ModelInfo LastmdInfo = null;
        private bool lbtnDown = false;
        private Scene3D.PickTool pickTool;
        List<uint> entIndex;
        /// <summary>
        /// Scale of the edited ModelLayer, read on each pick; UpdateLine divides display offsets by
        /// it to get local offsets.
        /// </summary>
        GeoObjects.Geometry.Dot3D scale;
        GeoObjects.Info.SurfaceInfo info;
        /// <summary>
        /// Feature class of the layer under edit, closed and reopened on every pick and closed by
        /// ReSetState and Stop.
        /// </summary>
        SFeatureCls editSfcls;
        Scene3D.G3DLayer editLayer;
        Scene3D.Scene editScene;
        /// <summary>
        /// Local hit point that the gizmo is placed from; after a pick it is the last entry of
        /// infoPos.
        /// </summary>
        GeoObjects.Geometry.Dot3D moveingCatchDot;
        PluginEngine.IStatic xyzStatic = null;
        PluginEngine.IStatic operateStatic = null;
        /// <summary>
        /// Scratch ModelInfo shared by several loops and overwritten by each; CopyObj reads
        /// whatever it last holds.
        /// </summary>
        Scene3D.ModelInfo mdinfo;
        GeoObjects.Geometry.GeoVarLine varLine;
        GeoObjects.Geometry.Dots3D lineDots;
        /// <summary>
        /// Helper line feature class opened or created by the constructor and kept open until Stop.
        /// </summary>
        GeoDataBase.SFeatureCls sfcls;
        /// <summary>
        /// Colour of the axis labels drawn while hovering a gizmo handle.
        /// </summary>
        uint colValue = 0;

        string lineStr;
        Geologic.Model.ObjCls.Geo_MapGlobeInfo mapGlobeinfo;

        int addOid;
        bool DealTop = false;
        MouseEventHandler dbMouseHand = null;
        Scene3D.Label3DManager label3DMgr;
        /// <summary>
        /// Ids highlighted in the scene; replaced with a new list on every pick, so it stays null
        /// until the first one.
        /// </summary>
        List<uint> oids = null;
        G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableHandle TreeHand = null;
        G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle TreeHandVisible = null;
        G3DMappingBase.XtraEditTreeControl.IDeleteLayerHandle TreeDelHand = null;
        G3DMappingBase.EventContents.GMPOpenedHandle GMPOpen = null;
        G3DMappingBase.EventContents.GMPClosedHandle GMPClose = null;
        /// <summary>
        /// Lines currently selected, in pick order; infoPos holds their hit points at the same
        /// indexes.
        /// </summary>
        List<Scene3D.ModelInfo> selInfos = new List<Scene3D.ModelInfo>();
        List<GeoObjects.Geometry.Dot3D> infoPos = new List<GeoObjects.Geometry.Dot3D>();
        /// <summary>
        /// Selected entries that already have a copy, so copy mode never appends a second copy of
        /// the same line.
        /// </summary>
        List<Scene3D.ModelInfo> hasCopys = new List<Scene3D.ModelInfo>();
        /// <summary>
        /// Last code from the gizmo's onMouseMove; 0 when no handle is caught.
        /// </summary>
        int CatchAxis = 0;
        /// <summary>
        /// Move dialog opened with the E key; null while none is open.
        /// </summary>
        MoveParam moveDlg = null;
        /// <summary>
        /// Builds the whole tool and makes it the control's active tool. Each early return (no
        /// application, no active line layer, a layer without a 3D layer, or no scene control)
        /// happens before SetActiveTool, so such an object never receives input. oper selects move
        /// (0) or copy (1) for the rest of the tool's life.
        /// </summary>
        public EditToolMoveLinesPlus(PluginEngine.IApplication app, int oper)
        {
            this.App = app;
            if (App == null)
            {
                return;
            }
            // Only a line layer can be active here; the layers of picked lines are checked again
            // one by one in pickTool_Picked.
            activeLayer = G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(App, GeoObjects.GeomType.geLine);
            if (activeLayer == null)
            {
                return;
            }
            if (activeLayer.m_g3dLayer == null)
            {
                return;
            }
            // Status-bar entries are looked up by the type name of their statics; either may stay
            // null, and every caption update checks for that.
            App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);

            this.control = G3DMappingBase.GMRunTime.GetMapControl(this.App, CtrlType.GMW_SCENECTRL) as RalteTec.Scene3D.SceneControl;

            if (this.control == null)
                return;
            App.ApplicationClosingEvent += new PluginEngine.ApplicationClosingHandler(App_ApplicationClosingEvent);

            // graphics is the overlay that holds the preview line during a drag; ReSetState
            // recreates it and Stop deletes it.
            if (graphics == null)
            {
                graphics = control.CreateGraphics();
            }
            // Style of the preview line that UpdateLine draws into the overlay.
            RedLInfo = new GeoObjects.Info.LinInfo3D();
            RedLInfo.FillColor = 6;
            RedLInfo.LibID = 0;
            RedLInfo.Width = 1;
            RedLInfo.TransparentColor = 30;
            RedLInfo.TextureScale = 1;

            dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;
            // Pick results arrive in pickTool_Picked; the tolerance 16 is handed to PickTool
            // unchanged.
            pickTool = new Scene3D.PickTool(control);
            pickTool.Picked += new RalteTec.Scene3D.PickTool.PickHandler(pickTool_Picked);
            pickTool.SetPickTolerance(16);
            this.framePickup = false;
            moveingCatchDot = new RalteTec.GeoObjects.Geometry.Dot3D();
            entIndex = new List<uint>();
            // The gizmo is created here, disposed and rebuilt after undo/redo and in ReSetState,
            // and disposed for good in Stop; every handler checks it for null.
            movePntObj = new RalteTec.Geologic.Model.TraitModel.G3DEditMoveTool(this.control);
            hasLine = false;
            control.SetActiveTool(this);

            info = new GeoObjects.Info.SurfaceInfo();
            info.FillColor = 3;
            info.TransparentColor = 0;

            //设置当前工具鼠标的样式
            this.control.Cursor = Cursors.Default;
            label3DMgr = new Scene3D.Label3DManager();
            label3DMgr.SetActiveView(control);
            // Green with full alpha packs to 0xFF00FF00; ToArgb returns that as a negative int,
            // and the cast to uint keeps the same bits.
            System.Drawing.Color c = System.Drawing.Color.FromArgb(255, 0, 255, 0);
            colValue = (uint)c.ToArgb();
            // Start runs pickTool.Start, so it has to follow the creation of pickTool above.
            this.Start();

            Geologic.Model.ObjCls.GeoMappingCfg gCfg = new Geologic.Model.ObjCls.GeoMappingCfg();
            mapGlobeinfo = new RalteTec.Geologic.Model.ObjCls.Geo_MapGlobeInfo();
            gCfg.GetGMGC(ref mapGlobeinfo);
            // Path of a helper line feature class below the current geodatabase URL; the class is
            // created when it cannot be opened.
            this.lineStr = mapGlobeinfo.szCurGDBURL + "/sfcls/复制辅助线";
            sfcls = new SFeatureCls();

            bool b = sfcls.Open(this.lineStr);
            if (!b)
            {
                sfcls.Create(this.lineStr, GeoObjects.GeomType.geLine);
            }
            this.addOid = 0;

            // editOperType must be set before InitOper, which chooses the status caption from it.
            this.editOperType = oper;
            InitOper();
            //设置当前工具鼠标的样式
            this.control.Cursor = Cursors.Default;
            // Undo and redo of this tool's edits go through the shared HistorySingle; its
            // AfterRedoUndoEvent handler clears the selection state after each one.
            RalteTec.Edit3D.History.HistorySingle.Initialize(this.control);
            RalteTec.Edit3D.History.HistorySingle.AfterRedoUndoEvent += new EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            // Each handler is kept in a field so Stop can unsubscribe it and null the field.
            TreeHand = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableHandle(XtraEditTreeControl_ICommandUnvisiableEvent);
            G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableEvent += TreeHand;
            TreeHandVisible = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle(XtraEditTreeControl_ICommandVisiableEvent);
            G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent += TreeHandVisible;
            TreeDelHand = new RalteTec.G3DMappingBase.XtraEditTreeControl.IDeleteLayerHandle(XtraEditTreeControl_IDeleteLayerEvent);
            G3DMappingBase.XtraEditTreeControl.IDeleteLayerEvent += TreeDelHand;
            GMPOpen = new RalteTec.G3DMappingBase.EventContents.GMPOpenedHandle(EventContents_GMPOpenedEvent);
            G3DMappingBase.EventContents.GMPOpenedEvent += GMPOpen;
            GMPClose = new RalteTec.G3DMappingBase.EventContents.GMPClosedHandle(EventContents_GMPClosedEvent);
            G3DMappingBase.EventContents.GMPClosedEvent += GMPClose;
        }
        /// <summary>
        /// Closing a map document drops the selection, highlight and gizmo placement.
        /// </summary>
        void EventContents_GMPClosedEvent(object obj)
        {
            ReSetState();
        }

        /// <summary>
        /// Opening a map document resets the tool the same way.
        /// </summary>
        void EventContents_GMPOpenedEvent(object obj)
        {
            ReSetState();
        }

        /// <summary>
        /// Resets the tool when the deleted layer is the one under edit. Both URLs are lower-cased
        /// and "/fds/" becomes "/ds/", so ".../FDS/a" and ".../ds/a" count as the same layer. A
        /// null url or no class under edit does nothing.
        /// </summary>
        void XtraEditTreeControl_IDeleteLayerEvent(string url)
        {
            if (url == null)
            {
                return;
            }
            if (editSfcls == null)
            {
                return;
            }
            string urlTemp;
            urlTemp = editSfcls.URL.ToLower();
            if (urlTemp.Contains("/fds/"))
            {
                urlTemp = urlTemp.Replace("/fds/", "/ds/");
            }
            string url2 = url.ToLower();
            if (url2.Contains("/fds/"))
            {
                // Both sides are lowered before the test, so the replace sees the segment in any case.
                url2 = url2.Replace("/fds/", "/ds/");
            }
            if (string.Compare(urlTemp, url2, true) == 0)
            {
                ReSetState();
            }
        }

        /// <summary>
        /// Shows the gizmo again and restores the highlight when any layer made visible in the tree
        /// has the URL of the class under edit, using the same "/fds/" to "/ds/" normalisation as
        /// the delete handler; it stops at the first match.
        /// </summary>
        void XtraEditTreeControl_ICommandVisiableEvent(List<RalteTec.Geologic.Map.GMLayer> layers)
        {
            if (layers == null)
            {
                return;
            }
            if (editSfcls == null)
            {
                return;
            }
            string oURLStr = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                    continue;
                if (layers[i].m_layerURL == null)
                    continue;
                if (oURLStr.Contains("/fds/"))
                {
                    oURLStr = oURLStr.Replace("/fds/", "/ds/");
                }
                string layerUrl = layers[i].m_layerURL.ToLower();
                if (layerUrl.Contains("/fds/"))
                {
                    layerUrl = layerUrl.Replace("/fds/", "/ds/");
                }
                if (string.Compare(oURLStr, layerUrl, true) == 0)
                {
                    SetVisible(true);
                    return;
                }
            }
        }
        /// <summary>
        /// Counterpart of the visible handler: hides the gizmo when the class under edit is among
        /// the hidden layers, leaving the highlight as it is.
        /// </summary>
        void XtraEditTreeControl_ICommandUnvisiableEvent(List<RalteTec.Geologic.Map.GMLayer> layers)
        {
            if (layers == null)
            {
                return;
            }
            if (editSfcls == null)
            {
                return;
            }
            string oURLStr = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                    continue;
                if (layers[i].m_layerURL == null)
                    continue;
                if (oURLStr.Contains("/fds/"))
                {
                    oURLStr = oURLStr.Replace("/fds/", "/ds/");
                }
                string layerUrl = layers[i].m_layerURL.ToLower();
                if (layerUrl.Contains("/fds/"))
                {
                    layerUrl = layerUrl.Replace("/fds/", "/ds/");
                }
                if (string.Compare(oURLStr, layerUrl, true) == 0)
                {
                    SetVisible(false);
                    return;
                }
            }
        }
        /// <summary>
        /// Writes the status caption for the current operation; runs at construction and on each
        /// key-up that reaches the end of OnKeyUp.
        /// </summary>
        void InitOper()
        {
            string str;
            if (editOperType == 0)
            {
                if (operateStatic != null)
                {
                    str = "移动线，E/e键调用设置框";
                    if (DealTop == true)
                    {
                        str += "，处理端点联动功能开启(T/t键开启或关闭)";
                    }
                    else
                    {
                        str += "，处理端点联动功能关闭(T/t键开启或关闭)";
                    }                    
                    str = "移动线";
                    App.PluginContainer.SetStaticCaption(operateStatic, str);
                }
            }
            if (editOperType == 1)
            {
                if (operateStatic != null)
                {
                    str = "复制线，E/e键调用设置框";
                    str = "复制线";
                    App.PluginContainer.SetStaticCaption(operateStatic, str);
                }
            }
        }
        /// <summary>
        /// After any undo or redo the gizmo is rebuilt uninitialised and the picked lines, copy
        /// bookkeeping and highlighted ids are cleared, so the next pick starts from scratch.
        /// geoSelLines and the overlay are left alone; the next pick rebuilds geoSelLines.
        /// </summary>
        void HistorySingle_AfterRedoUndoEvent(object sender, RalteTec.GeoMap.HistoryEventArgs e)
        {
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new RalteTec.Geologic.Model.TraitModel.G3DEditMoveTool(this.control);

                hasInit = false;
                hasLine = false;
                CatchAxis = 0;
            }
            hasCopys.Clear();
            addOids.Clear();
            if (LastmdInfo != null)
            {
                LastmdInfo.LayerIndex = 0;
                LastmdInfo.ModelID = 0;
                LastmdInfo.SddEntity = 0;
            }
            if (oids != null)
            {
                oids.Clear();
            }
            if (infoPos != null)
            {
                infoPos.Clear();
            }
            if (selInfos != null)
            {
                selInfos.Clear();
            }
        }



        /// <summary>
        /// Closing the application runs the same teardown as deactivating the tool.
        /// </summary>
        void App_ApplicationClosingEvent(PluginEngine.ApplicationClosingEventArgs args)
        {
            Stop();
        }
        /// <summary>
        /// Linear search for an entry equal on layer index, model id and scene entity; returns its
        /// index, or -1 when none matches or either argument is null.
        /// </summary>
        int isSel(List<Scene3D.ModelInfo> sels, Scene3D.ModelInfo info)
        {
            if (sels == null || info == null)
            {
                return -1;
            }
            for (int i = 0; i < sels.Count; i++)
            {
                if (sels[i].LayerIndex == info.LayerIndex && sels[i].ModelID == info.ModelID && sels[i].SddEntity == info.SddEntity)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Opens one history step for a move and records the spatial data of each edit mode whose
        /// layer is a line layer with a feature class. It runs at pick time, right after
        /// addEditModes, before any drag changes the geometry.
        /// </summary>
        void addHistoty(List<EditMode> editMds)
        {
            RalteTec.Edit3D.History.HistorySingle.Start("移动线");
            for (int i = 0; i < editMds.Count; i++)
            {
                mdinfo = new Scene3D.ModelInfo();
                mdinfo = editMds[i].Mode;
                if (mdinfo == null)
                    continue;

                editScene = control.GetScene(mdinfo.SddEntity);
                if (editScene == null)
                    continue;
                Scene3D.G3DLayer layer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
                if (layer.GeometryType != GeoObjects.GeomType.geLine)
                    continue;

                SFeatureCls sfcls = layer.GetData() as SFeatureCls;
                if (sfcls == null)
                    continue;
                RalteTec.Edit3D.History.HistorySingle.AppendOperData(sfcls, selInfos[i].ModelID, GeoMap.OperationType.a_SPATIAL);
            }
            RalteTec.Edit3D.History.HistorySingle.End();
        }
        /// <summary>
        /// For each selected entry on a line layer, adds its id to oids, loads its GeoVarLine from
        /// the layer's feature class and stores it both in an EditMode and in geoSelLines, which
        /// UpdateLine then moves. oids must already exist; pickTool_Picked creates it just before
        /// this call.
        /// </summary>
        void addEditModes(List<Scene3D.ModelInfo> sles)
        {
            if (sles == null)
                return;
            for (int i = 0; i < sles.Count; i++)
            {
                mdinfo = new Scene3D.ModelInfo();
                mdinfo.LayerIndex = sles[i].LayerIndex;
                mdinfo.ModelID = sles[i].ModelID;
                mdinfo.SddEntity = sles[i].SddEntity;
                editScene = control.GetScene(mdinfo.SddEntity);
                if (editScene == null)
                    continue;
                Scene3D.G3DLayer layer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
                if (layer.GeometryType != GeoObjects.GeomType.geLine)
                    continue;
                SFeatureCls sfcls = layer.GetData() as SFeatureCls;
                if (sfcls == null)
                    continue;
                oids.Add(selInfos[i].ModelID);
                GeoObjects.Geometry.GeoVarLine line = sfcls.GetGeometry(selInfos[i].ModelID) as GeoObjects.Geometry.GeoVarLine;
                EditMode em = new EditMode();
                em.SetModeInfo(mdinfo);
                em.Line = line;
                EditModes.Add(em);
                this.geoSelLines.Add(line);
            }
        }
        /// <summary>
        /// Handles each pick result. A hit on a line already selected removes it and a new one is
        /// added with its hit point, so plain picks toggle membership. On a double click the old
        /// selection is dropped before the new line is added and only the first line hit is taken.
        /// </summary>
        void pickTool_Picked(object sender, Scene3D.Pick3DEventArgs e)
        {
            if (!e.IsSuccess)
            {
                return;
            }
            if (movePntObj == null)
                return;
            if (e.Sel3DSet.Num < 1)
                return;
            Scene3D.ModelLayer ml = null;
            for (int i = 0; i < e.Sel3DSet.Num; i++)
            {
                mdinfo = new Scene3D.ModelInfo();
                mdinfo.LayerIndex = e.Sel3DSet[i].Info.LayerIndex;
                mdinfo.ModelID = e.Sel3DSet[i].Info.ModelID;
                mdinfo.SddEntity = e.Sel3DSet[i].Info.SddEntity;
                editScene = control.GetScene(mdinfo.SddEntity);
                if (editScene == null)
                    continue;
                Scene3D.G3DLayer layer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
                if (layer == null)
                    continue;
                if (layer.GeometryType != GeoObjects.GeomType.geLine)
                    continue;
                editLayer = layer;
                // infoPos keeps its own copy of the hit point; UpdateLine shifts these copies as
                // the lines move.
                GeoObjects.Geometry.Dot3D dot = e.Sel3DSet[i].LocalPos.Clone();
                int index = isSel(selInfos, mdinfo);
                if (index <= -1)
                {
                    if (dbClick == true)
                    {
                        if (selInfos.Count >= 1)
                        {
                            selInfos.Clear(); infoPos.Clear(); addOids.Clear();
                            oids.Clear();
                            hasCopys.Clear();
                        }
                    }
                    selInfos.Add(mdinfo);
                    infoPos.Add(dot);
                    moveingCatchDot = e.Sel3DSet[i].LocalPos.Clone();
                }
                else
                {
                    selInfos.RemoveAt(index);
                    infoPos.RemoveAt(index);
                }
                if (dbClick == true)
                {
                    break;
                }
            }
            // editLayer is the layer of the latest line hit; with none the picked selection is kept
            // but nothing is drawn or edited. Its class is opened afresh on each pick.
            if (editLayer == null)
                return;
            if (editSfcls != null)
            {
                editSfcls.Close();
                editSfcls.Dispose();
            }
            editSfcls = new SFeatureCls();
            if (!editSfcls.Open(editLayer.URL))
            {
                editSfcls = null;
                return;
            }
            // The layer scale maps local coordinates to displayed ones; ml is editLayer taken as a
            // ModelLayer.
            ml = editLayer as Scene3D.ModelLayer;
            scale = ml.GetScale();
            // Toggling off the last selected line ends editing as a full reset.
            if (selInfos.Count <= 0)
            {
                ReSetState();
            }
            else
            {
                if (infoPos.Count >= 1)
                {
                    // The gizmo goes to the most recent pick, scaled per axis. Example: local hit
                    // (10, 20, 5) with scale (1, 1, 2) gives nowDot (10, 20, 10).
                    moveingCatchDot = infoPos[infoPos.Count - 1];
                }
                nowDot = moveingCatchDot.Clone();
                nowDot.X = nowDot.X * scale.X;
                nowDot.Y = nowDot.Y * scale.Y;
                nowDot.Z = nowDot.Z * scale.Z;
                if (movePntObj == null)
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                    return;
                }
                // InitPos runs only on the first pick after the gizmo is created; later picks move
                // the existing gizmo.
                if (!hasInit)
                {
                    movePntObj.InitPos(nowDot);
                    hasInit = true;
                }
                else
                {
                    movePntObj.onMoveToPosition(nowDot);
                }

                hasLine = true;
                this.oids = new List<uint>();

                // The working geometries are disposed and rebuilt from the stored features on
                // every pick.
                for (int i = 0; i < this.geoSelLines.Count; i++)
                {
                    this.geoSelLines[i].Dispose();
                    this.geoSelLines[i] = null;
                }
                this.geoSelLines.Clear();
                this.EditModes.Clear();
                // Move mode edits the selected features and records history now; copy mode appends
                // copies of the selected features and edits those, so geoSelLines and oids follow
                // addOids.
                if (editOperType == 0)
                {
                    addEditModes(selInfos);
                    addHistoty(EditModes);
                }
                else
                {
                    CopyObjs();
                    foreach (int id in addOids)
                    {
                        GeoObjects.Geometry.GeoVarLine lineTemp = editSfcls.GetGeometry(id) as GeoObjects.Geometry.GeoVarLine;
                        this.geoSelLines.Add(lineTemp);
                        this.oids.Add((uint)id);
                    } 
                }
                // The first request highlights oids (the moved lines or the copies), the second
                // passes the ids of the selected originals. Both are skipped when the layer has no
                // render index.
                int indexT = editLayer.GetLayerRenderIndex();
                if (indexT >= 0)
                {
                    control.StopCustomDisplay();
                    control.StartCustomDisplay(editScene, (uint)indexT, this.oids.ToArray(), Scene3D.CustomDisplayType.CustomHilighted);

                    List<uint> idds = new List<uint>();
                    for (int i = 0; i < this.selInfos.Count; i++)
                    {
                        idds.Add(selInfos[i].ModelID);
                    }
                    control.StartCustomDisplay(editScene, (uint)indexT, idds.ToArray(), Scene3D.CustomDisplayType.CustomHilighted);
                }
                if (xyzStatic != null)
                {
                    string xyzStr = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                    App.PluginContainer.SetStaticCaption(xyzStatic, xyzStr);
                }
                // A successful pick ends the frame pick-up mode started with the X key.
                framePickup = false;
                pickTool.StopPickUp();
            }
        }

        /// <summary>
        /// True when every coordinate differs by less than esp (default 0.001); a null dot on
        /// either side counts as the same. Example: (0, 0, 0) and (0.0005, 0, 2) differ by 2 in Z,
        /// so the result is false.
        /// </summary>
        public static bool isSameDot(GeoObjects.Geometry.Dot3D dot1, GeoObjects.Geometry.Dot3D dot2, double esp = 0.001)
        {
            if (dot1 == null || dot2 == null)
            {
                return true;
            }
            if (Math.Abs(dot1.X - dot2.X) < esp && Math.Abs(dot1.Y - dot2.Y) < esp && Math.Abs(dot1.Z - dot2.Z) < esp)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Index of the first dot in pool within 1 unit of dot on every axis, or -1 when none is.
        /// </summary>
        int FindDot(GeoObjects.Geometry.Dots3D pool, GeoObjects.Geometry.Dot3D dot)
        {
            int id = -1;
            for (int i = 0; i < pool.Count; i++)
            {
                if (isSameDot(pool.GetItem(i), dot, 1))
                {
                    return i;
                }
            }
            return id;
        }
        /// <summary>
        /// Shifts every vertex of line by (dx, dy, dz), collects them in a new Dots3D and makes the
        /// ref argument point at a clone of it; a null line is left alone.
        /// </summary>
        void MoveLine(ref GeoObjects.Geometry.Dots3D line, double dx = 0, double dy = 0, double dz = 0)
        {
            if (line == null)
                return;
            GeoObjects.Geometry.Dot3D dt = new RalteTec.GeoObjects.Geometry.Dot3D();
            GeoObjects.Geometry.Dots3D tempLine = new RalteTec.GeoObjects.Geometry.Dots3D();

            for (int i = 0; i < line.Count; i++)
            {
                dt = line.GetItem(i);
                dt.X += dx;
                dt.Y += dy;
                dt.Z += dz;
                tempLine.Append(dt);
            }
            line.Clear();
            line = tempLine.Clone();
        }
        /// <summary>
        /// Appends lineDots as a new line carrying the attributes and info of the feature mdinfo
        /// names, refreshes the scene for the new id and records the addition as its own history
        /// step. If any of the checked fields is null it returns without effect.
        /// </summary>
        void CopyObj()
        {

            if ((lineDots == null) || (editSfcls == null) || (mdinfo == null) || (editScene == null) || (editLayer == null))
            {
                return;
            }
            int index = -1;
            GeoObjects.Geometry.GeoVarLine var = new GeoObjects.Geometry.GeoVarLine(lineDots);
            addOid = (int)editSfcls.Append(var, editSfcls.GetAtt(mdinfo.ModelID), editSfcls.GetInfo(mdinfo.ModelID));
            index = editLayer.GetLayerRenderIndex();
            control.UpdateScene(editScene, index, (uint)addOid, RalteTec.Scene3D.ModelOperType.SpatialInfoAdd);
            RalteTec.Edit3D.History.HistorySingle.Start("复制线");
            RalteTec.Edit3D.History.HistorySingle.AppendOperData(editSfcls, addOid, GeoMap.OperationType.a_ADD);
            RalteTec.Edit3D.History.HistorySingle.End();

        }
        /// <summary>
        /// Appends one copy of each selected feature not yet copied, with the source's attributes
        /// and info, and shows it in the scene. Example: with addOids holding 2 ids and 3 lines
        /// selected, 1 of them already copied, 2 copies are appended and the history loop runs for
        /// k = 2 and 3.
        /// </summary>
        void CopyObjs()
        {
            if (editSfcls == null || editScene == null || editLayer == null)
            {
                return;
            }
            int index = editLayer.GetLayerRenderIndex();
            int firstNew = addOids.Count;
            foreach (Scene3D.ModelInfo info in selInfos)
            {
                if (isSel(hasCopys, info) >= 0)
                {
                    continue;
                }
                varLine = editSfcls.GetGeometry(info.ModelID) as GeoObjects.Geometry.GeoVarLine;
                addOid = (int)editSfcls.Append(varLine, editSfcls.GetAtt(info.ModelID), editSfcls.GetInfo(info.ModelID));
                // Only ids of 1 or more are recorded as copies; the scene update below runs with
                // whatever id came back.
                if (addOid >= 1)
                {
                    addOids.Add((uint)addOid);
                }
                control.UpdateScene(editScene, index, (uint)addOid, RalteTec.Scene3D.ModelOperType.SpatialInfoAdd);
                hasCopys.Add(info);
            }
            // One undo step covers the copies made by this call only.
            RalteTec.Edit3D.History.HistorySingle.Start("复制线");
            for (int k = firstNew; k < addOids.Count; k++)
            {
                RalteTec.Edit3D.History.HistorySingle.AppendOperData(editSfcls, addOids[k], GeoMap.OperationType.a_ADD);
            }
            RalteTec.Edit3D.History.HistorySingle.End();

        }
        /// <summary>
        /// Clears the drag preview from the overlay.
        /// </summary>
        void RemoveGraphicsMode()
        {
            if (graphics != null)
            {
                graphics.RemoveAll();
            }
        }
        /// <summary>
        /// Highlights the features being edited after a write: the moved originals (oids) in move
        /// mode, the copies (addOids) in copy mode.
        /// </summary>
        void HightModeScene()
        {
            if (editLayer == null || editScene == null)
            {
                return;
            }
            if (editOperType == 0)
            {
                if (oids != null)
                {
                    int index = editLayer.GetLayerRenderIndex();
                    control.StopCustomDisplay();
                    control.StartCustomDisplay(editScene, (uint)index, this.oids.ToArray(), Scene3D.CustomDisplayType.CustomHilighted);
                }
            }
            if (editOperType == 1)
            {
                if (addOids != null)
                {
                    int index = editLayer.GetLayerRenderIndex();
                    control.StopCustomDisplay();
                    control.StartCustomDisplay(editScene, (uint)index, this.addOids.ToArray(), Scene3D.CustomDisplayType.CustomHilighted);
                }
            }

        }
        /// <summary>
        /// Moves every working line by an offset in displayed units and redraws the preview. Each
        /// offset is divided by the layer scale first: z = 10 with scale.Z = 2 moves the local
        /// geometry by 5. Every call adds to the geometry left by the one before. Sets needUpdate
        /// so the next left mouse-up writes the lines to the data.
        /// </summary>
        void UpdateLine(bool clone = false, double x = 0, double y = 0, double z = 0)
        {
            if (editSfcls == null || editScene == null || selInfos == null || editLayer == null || geoSelLines == null)
            {
                return;
            }
            int index = editLayer.GetLayerRenderIndex();
            int count = geoSelLines.Count;
            GeoObjects.Geometry.GeoLines gt = new GeoObjects.Geometry.GeoLines();
            for (int i = 0; i < count; i++)
            {
                varLine = geoSelLines[i];
                if (varLine != null)
                {
                    lineDots = varLine.Get3Dots();
                    MoveLine(ref lineDots, x / scale.X, y / scale.Y, z / scale.Z);
                    // Each moved line replaces its predecessor in geoSelLines, and the old object
                    // is disposed.
                    varLine = new GeoObjects.Geometry.GeoVarLine(lineDots);
                    geoSelLines[i].Dispose();
                    geoSelLines[i] = varLine;
                    gt.Append(varLine);
                }
            }
            // The overlay holds only the newest preview: it is cleared before the new model is
            // appended.
            if (graphics == null)
            {
                graphics = control.CreateGraphics();
            }
            else
            {
                graphics.RemoveAll();
            }
            Scene3D.Model model = new RalteTec.Scene3D.Model();
            model = model.FromGeometry(gt);
            model.SetLine3DInfo(RedLInfo);
            uint modelID = graphics.Append(model);
            // The preview is built from local coordinates, so it gets the layer's scale to line up
            // with the layer.
            graphics.SetScale(modelID, scale);
            needUpdate = true;
            model.Dispose();
            // The stored hit points follow the move only when two or more lines are picked.
            if (infoPos != null)
            {
                if (infoPos.Count >= 2)
                {
                    for (int j = 0; j < infoPos.Count; j++)
                    {
                        infoPos[j].X += x / scale.X;
                        infoPos[j].Y += y / scale.Y;
                        infoPos[j].Z += z / scale.Z;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the working geometries back: in move mode to the selected feature ids, in copy
        /// mode to the copy ids. Nothing is written unless selInfos and geoSelLines have the same
        /// length; copy mode also needs addOids of that length. Each write keeps the feature's
        /// attributes and info and refreshes its model in the scene.
        /// </summary>
        void UpdateLineToSfcls()
        {
            if (editSfcls == null || geoSelLines == null || editScene == null)
            {
                return;
            }
            int n = geoSelLines.Count;
            int index = editLayer.GetLayerRenderIndex();
            uint id = 0;
            if (selInfos.Count == n)
            {
                for (int i = 0; i < n; i++)
                {
                    varLine = geoSelLines[i];
                    if (varLine == null)
                    {
                        continue;
                    }
                    if (editOperType == 0)
                    {
                        id = selInfos[i].ModelID;
                        editSfcls.Update(id, varLine, editSfcls.GetAtt(id), editSfcls.GetInfo(id));
                    }
                    else
                    {
                        if (addOids.Count != n)
                        {
                            continue;
                        }
                        id = addOids[i];
                        editSfcls.Update(id, varLine, editSfcls.GetAtt(id), editSfcls.GetInfo(id));
                    }
                    control.UpdateScene(editScene, index, id, Scene3D.ModelOperType.SpatialInfoModfiy);
                }

            }
        }
        /// <summary>
        /// Looks in scene 0 for a layer whose URL equals url ignoring case, sets scale0 on it when
        /// it is a ModelLayer and asks the control to refresh its render range; no match does
        /// nothing.
        /// </summary>
        void SetScale(string url, GeoObjects.Geometry.Dot3D scale0)
        {
            Scene3D.Scene scene = control.GetScene(0);
            int index = -1;
            if (scene != null)
            {
                long n = scene.LayerCount;
                Scene3D.G3DLayer layer = null;
                string layrURL = null;
                string URLTemp = url.ToLower();
                bool tag = false;
                for (int i = 0; i < n; i++)
                {
                    layer = scene.GetLayer(i);
                    if (layer == null)
                        continue;
                    layrURL = layer.URL.ToLower();
                    if (string.Compare(layrURL, URLTemp) == 0)
                    {
                        tag = true;
                        index = layer.GetLayerRenderIndex();
                        break;
                    }
                }
                if (tag)
                {
                    Scene3D.ModelLayer ml = layer as RalteTec.Scene3D.ModelLayer;
                    if (ml != null)
                    {
                        ml.SetScale(scale0);
                    }
                    control.UpdateScene(scene, index, Scene3D.LayerOperType.RenderAvailableRangeChanged);
                }
            }
        }

        /// <summary>
        /// Double clicks on the control go through the tool's own double-click handling.
        /// </summary>
        void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// Active line layer found at construction; it is only checked there.
        /// </summary>
        Geologic.Map.GMSimpleLayer activeLayer = null;
        /// <summary>
        /// The pick tool starts before the base tool.
        /// </summary>
        public override void Start()
        {
            pickTool.Start();
            base.Start();
        }
        /// <summary>
        /// Tears the tool down: closes the dialog, removes every event subscription, clears
        /// highlight and overlay, disposes the gizmo and both feature classes and resets the status
        /// captions.
        /// </summary>
        public override void Stop()
        {
            if (moveDlg != null)
            {
                moveDlg.Dispose();
                moveDlg = null;
            }
            if (dbMouseHand != null)
            {
                control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }
            if (TreeHand != null)
            {
                G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableEvent -= TreeHand;
                TreeHand = null;
            }
            if (TreeHandVisible != null)
            {
                G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent -= TreeHandVisible;
                TreeHandVisible = null;
            }
            if (TreeDelHand != null)
            {
                G3DMappingBase.XtraEditTreeControl.IDeleteLayerEvent -= TreeDelHand;
                TreeDelHand = null;
            }
            if (GMPOpen != null)
            {
                G3DMappingBase.EventContents.GMPOpenedEvent -= GMPOpen;
                GMPOpen = null;
            }
            if (GMPClose != null)
            {
                G3DMappingBase.EventContents.GMPClosedEvent -= GMPClose;
                GMPClose = null;
            }
            if (control != null)
            {
                control.StopCustomDisplay();
            }
            this.control.Cursor = Cursors.Default;
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
            }
            // editSfcls is released here only while it is still open.
            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
            if (graphics != null)
            {
                graphics.RemoveAll();
                control.DeleteGraphics(graphics);
                graphics = null;
            }
            if (sfcls != null)
            {
                if (sfcls.HasOpen())
                {
                    sfcls.Close();
                }
                sfcls.Dispose();
                sfcls = null;
            }
            // Removing a newly built delegate works because delegates for the same method and
            // target compare equal.
            RalteTec.Edit3D.History.HistorySingle.AfterRedoUndoEvent -= new EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            App.ApplicationClosingEvent -= new PluginEngine.ApplicationClosingHandler(App_ApplicationClosingEvent);
            if (operateStatic != null)
            {
                string staticText = "无操作";
                App.PluginContainer.SetStaticCaption(operateStatic, staticText);
            }
            if (xyzStatic != null)
            {
                string staticText = "坐标:";
                App.PluginContainer.SetStaticCaption(xyzStatic, staticText);
            }
            pickTool.Stop();
            pickTool.StopPickUp();
            base.Stop();
        }

        /// <summary>
        /// Drives the gizmo. Labels from the last move are removed first. The gizmo reports a
        /// positive code while a handle is dragged and -1 to -6 while one is only hovered. With the
        /// left button down, MoveType chooses which parts of moveOffset apply: 0 X, 1 Y, 2 Z, 3 XY,
        /// 4 XZ, 5 YZ. With it up, a hovered handle shows the move cursor and a label naming its
        /// axis or plane.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            this.control.Cursor = Cursors.Default;
            if (label3DMgr != null)
            {
                label3DMgr.RemoveLabelAll();
            }
            if (movePntObj == null)
            {
                return 0;
            }
            if (!hasInit)
                return 0;

            // catchDot starts at the gizmo position and comes back as the dragged position, which
            // becomes the new nowDot.
            GeoObjects.Geometry.Dot3D catchDot = new GeoObjects.Geometry.Dot3D(nowDot.X, nowDot.Y, nowDot.Z);
            GeoObjects.Geometry.Dot3D moveOffset = new GeoObjects.Geometry.Dot3D(0, 0, 0);
            int catchMove = 0;

            catchMove = movePntObj.onMouseMove(sender, e, ref catchDot, ref moveOffset);
            // The code is kept so that a double click on a handle is not taken as a pick.
            CatchAxis = catchMove;
            if (lbtnDown)
            {
                if (catchMove >= 1)
                {
                    nowDot = catchDot.Clone();
                    if (xyzStatic != null)
                    {
                        string xyzStr = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                        App.PluginContainer.SetStaticCaption(xyzStatic, xyzStr);
                    }
                    switch (MoveType)
                    {
                        case 0:
                            UpdateLine(editOperType == 1, moveOffset.X, 0, 0);
                            break;
                        case 1:
                            UpdateLine(editOperType == 1, 0, moveOffset.Y, 0);
                            break;
                        case 2:
                            UpdateLine(editOperType == 1, 0, 0, moveOffset.Z);
                            break;
                        case 3:
                            UpdateLine(editOperType == 1, moveOffset.X, moveOffset.Y, 0);
                            break;
                        case 4:
                            UpdateLine(editOperType == 1, moveOffset.X, 0, moveOffset.Z);
                            break;
                        case 5:
                            UpdateLine(editOperType == 1, 0, moveOffset.Y, moveOffset.Z);
                            break;
                    }

                }
            }
            else
            {
                if (catchMove <= -1)
                {
                    this.control.Cursor = G3DCursors.CanMove;
                    switch (catchMove)
                    {
                        case -1:
                            label3DMgr.AddLabelText("X 方向", catchDot, "宋体", 20, colValue, true, 1e+20, 1e-20, Scene3D.ElevationType.TerrainRelative, "");
                            break;
                        case -2:
                            label3DMgr.AddLabelText("Y 方向", catchDot, "宋体", 20, colValue, true, 1e+20, 1e-20, Scene3D.ElevationType.TerrainRelative, "");
                            break;
                        case -3:
                            label3DMgr.AddLabelText("Z 方向", catchDot, "宋体", 20, colValue, true, 1e+20, 1e-20, Scene3D.ElevationType.TerrainRelative, "");
                            break;
                        case -4:
                            label3DMgr.AddLabelText("XOY 方向", catchDot, "宋体", 20, colValue, true, 1e+20, 1e-20, Scene3D.ElevationType.TerrainRelative, "");
                            break;
                        case -5:
                            label3DMgr.AddLabelText("XOZ 方向", catchDot, "宋体", 20, colValue, true, 1e+20, 1e-20, Scene3D.ElevationType.TerrainRelative, "");
                            break;
                        case -6:
                            label3DMgr.AddLabelText("YOZ 方向", catchDot, "宋体", 20, colValue, true, 1e+20, 1e-20, Scene3D.ElevationType.TerrainRelative, "");
                            break;
                    }
                }
            }
            return base.OnMouseMove(sender, e);
        }
        /// <summary>
        /// Shows or hides the gizmo; when showing after a first pick, the oids highlight is
        /// restored.
        /// </summary>
        void SetVisible(bool bVisible)
        {
            if (movePntObj != null)
            {
                movePntObj.SetVisible(bVisible);
            }
            if (bVisible)
            {
                if (hasInit)
                {
                    if (editLayer != null)
                    {
                        int index = editLayer.GetLayerRenderIndex();
                        control.StopCustomDisplay();
                        control.StartCustomDisplay(editScene, (uint)index, this.oids.ToArray(), Scene3D.CustomDisplayType.CustomHilighted);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the tool to its no-selection state: clears highlight, overlay, selection lists,
        /// working geometries and copy bookkeeping, replaces the gizmo with a fresh uninitialised
        /// one and closes the edited class if open. Copies already appended stay in the data.
        /// </summary>
        void ReSetState()
        {
            hasLine = false;
            CatchAxis = 0;

            if (control != null)
            {
                control.Cursor = Cursors.Default;
                control.StopCustomDisplay();
            }
            if (graphics != null)
            {
                // The overlay is deleted and a new one created instead of only being cleared.
                graphics.RemoveAll();
                control.DeleteGraphics(graphics);
                graphics = control.CreateGraphics();
            }
            if (oids != null)
            {
                oids.Clear();
            }
            if (infoPos != null)
            {
                infoPos.Clear();
            }
            if (selInfos != null)
            {
                selInfos.Clear();
            }
            if (geoSelLines != null)
            {
                for (int i = 0; i < geoSelLines.Count; i++)
                {
                    geoSelLines[i].Dispose();
                    geoSelLines[i] = null;
                }
                geoSelLines.Clear();
            }
            if (hasCopys != null)
            {
                hasCopys.Clear();
            }
            if (addOids != null)
            {
                addOids.Clear();
            }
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
                movePntObj = new RalteTec.Geologic.Model.TraitModel.G3DEditMoveTool(this.control);
                hasInit = false;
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
        }
        /// <summary>
        /// A left double click selects a single line: it is ignored while a gizmo handle is caught,
        /// otherwise dbClick makes pickTool_Picked replace the selection. A right double click
        /// resets the tool.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CatchAxis != 0)
                {
                    return 1;
                }
                dbClick = true;
                // The click reaches the pick tool only when the gizmo's MoveCatched accepts it;
                // dbClick is true only for that call.
                if (movePntObj.MoveCatched(sender, e, 0))
                {
                    pickTool.OnMouseUp(sender, e);
                }
                dbClick = false;
            }
            if (e.Button == MouseButtons.Right)
            {
                ReSetState();
            }
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// A left press asks the gizmo which handle was hit once a line is picked; any handle other
        /// than -1 disables the control's input tool until mouse-up. lbtnDown is set for any
        /// button.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (movePntObj != null && hasLine)
                {
                    MoveType = movePntObj.onMouseDown(sender, e);
                    if (MoveType != -1)
                    {
                        this.control.EnableInputTool(false);
                    }
                }
                // Equality with Keys.Control means Ctrl alone, so Ctrl+Shift does not match; the
                // click then goes to the pick tool to add or remove a line.
                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control && e.Button == MouseButtons.Left)
                {
                    pickTool.OnMouseUp(sender, e);
                }
            }
            lbtnDown = true;
            return base.OnMouseDown(sender, e);
        }

        /// <summary>
        /// Ends a drag: if a move changed the lines, the new geometries are written and
        /// highlighted, then the preview is cleared and input re-enabled. In frame pick-up mode a
        /// left release goes to the pick tool and the method returns at once.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (movePntObj != null)
            {
                movePntObj.onMouseUp(sender, e);
            }
            if (e.Button == MouseButtons.Left)
            {
                if (pickTool != null)
                {
                    if (framePickup)
                    {
                        return pickTool.OnMouseUp(sender, e);
                    }
                }
                if (needUpdate)
                {
                    UpdateLineToSfcls();
                    HightModeScene();
                }
            }
            if (graphics != null)
            {
                graphics.RemoveAll();
            }
            needUpdate = false;
            lbtnDown = false;
            control.EnableInputTool(true);
            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Key presses go to the base tool; this tool acts on key release.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return base.OnKeyDown(sender, e);
        }
        /// <summary>
        /// Toggled by the X key; while true a left mouse-up finishes a frame pick.
        /// </summary>
        private bool framePickup = false;
        /// <summary>
        /// True only inside OnMouseDbClick, so the resulting pick replaces the selection.
        /// </summary>
        bool dbClick = false;
        /// <summary>
        /// Ids of the copies made in copy mode, in creation order; after a copy-mode pick
        /// geoSelLines follows the same order.
        /// </summary>
        List<uint> addOids = new List<uint>();
        /// <summary>
        /// Working lines in local coordinates; UpdateLine moves them and UpdateLineToSfcls writes
        /// them back.
        /// </summary>
        List<GeoObjects.Geometry.GeoVarLine> geoSelLines = new List<RalteTec.GeoObjects.Geometry.GeoVarLine>();
        private Scene3D.Graphics3D graphics = null;
        /// <summary>
        /// Set by UpdateLine and cleared on every mouse-up.
        /// </summary>
        bool needUpdate = false;
        GeoObjects.Info.LinInfo3D RedLInfo = null;
        /// <summary>
        /// Rebuilt on each move-mode pick and read by addHistoty.
        /// </summary>
        List<EditMode> EditModes = new List<EditMode>();
        /// <summary>
        /// Esc deactivates the tool through the control, Tab resets it, and X resets it and toggles
        /// frame pick-up. Other keys need a picked line and a gizmo; E opens the move dialog or
        /// refreshes it with the current gizmo position.
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                control.SetActiveTool(null);
                return 0;
            }
            if (e.KeyCode == Keys.Tab)
            {
                ReSetState();
                return 0;
            }
            if (e.KeyCode == Keys.X)
            {
                ReSetState();
                framePickup = !framePickup;
                if (framePickup)
                {
                    pickTool.StartPickUp(false);
                }
                else
                {
                    pickTool.StopPickUp();
                }
                return 1;
            }
            if (!hasLine)
            {
                return 0;
            }
            if (movePntObj == null)
            {
                return 0;
            }
            if (e.KeyCode == Keys.E)
            {
                if (moveDlg == null)
                {
                    // The dialog is created once and kept until it is closed, cancelled or the
                    // tool stops; those handlers dispose it and null the field.
                    moveDlg = new MoveParam(nowDot.X, nowDot.Y, nowDot.Z);
                    moveDlg.FormClosed += new FormClosedEventHandler(moveDlg_FormClosed);
                    moveDlg.OnOk += new MoveParam.EventHand(moveDlg_OnOk);
                    moveDlg.OnCancel += new MoveParam.EventHand(moveDlg_OnCancel);
                    Form form = control.ParentForm;
                    if (form != null)
                    {
                        int height = form.Height;
                        System.Drawing.Size size = control.Size;
                        moveDlg.StartPosition = FormStartPosition.Manual;
                        Point p = control.PointToScreen(new Point(0, 0));
                        // The dialog is placed at the control's top-left corner on screen.
                        moveDlg.Location = new Point(p.X, p.Y);
                    }
                }
                moveDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
                if (moveDlg.Visible == false)
                {
                    // Shown modeless, owned by the main window.
                    moveDlg.Show(new RalteTec.PlugUtility.Win32Window(PlugUtility.XHelp.GetMainWindowHandle()));
                }
            }
            InitOper();
            return base.OnKeyUp(sender, e);
        }
        /// <summary>
        /// Cancel disposes the dialog; the next E creates a new one.
        /// </summary>
        void moveDlg_OnCancel()
        {
            if (moveDlg != null)
            {
                moveDlg.Dispose();
                moveDlg = null;
            }
        }
        /// <summary>
        /// Applies the dialog values per axis: a set position flag replaces the coordinate,
        /// otherwise the value is added. Example: nowDot.X = 100 and X = 5 gives 5 when absolute
        /// and 105 when relative. The gizmo moves there and the lines move by the difference.
        /// </summary>
        void moveDlg_OnOk()
        {
            GeoObjects.Geometry.Dot3D old = new GeoObjects.Geometry.Dot3D(nowDot.X, nowDot.Y, nowDot.Z);
            if (moveDlg.isXPos)
            {
                nowDot.X = moveDlg.X;
            }
            else
            {
                nowDot.X += moveDlg.X;
            }
            if (moveDlg.isYPos)
            {
                nowDot.Y = moveDlg.Y;
            }
            else
            {
                nowDot.Y += moveDlg.Y;
            }
            if (moveDlg.isZPos)
            {
                nowDot.Z = moveDlg.Z;
            }
            else
            {
                nowDot.Z += moveDlg.Z;
            }
            movePntObj.onMoveToPosition(nowDot);
            double x = nowDot.X - old.X;
            double y = nowDot.Y - old.Y;
            double z = nowDot.Z - old.Z;
            // In move mode the history step is recorded before the geometry is written.
            if (editOperType == 0)
            {
                if (selInfos != null)
                {
                    RalteTec.Edit3D.History.HistorySingle.Start("移动线");
                    foreach (Scene3D.ModelInfo info in selInfos)
                    {
                        RalteTec.Edit3D.History.HistorySingle.AppendOperData(editSfcls, info.ModelID, GeoMap.OperationType.a_SPATIAL);
                    }
                    RalteTec.Edit3D.History.HistorySingle.End();
                }
            }
            // The lines are written at once, so the preview is removed right after.
            UpdateLine(editOperType == 1, x, y, z);
            UpdateLineToSfcls();
            HightModeScene();
            RemoveGraphicsMode();
        }
        /// <summary>
        /// Closing the dialog window disposes it and drops the reference.
        /// </summary>
        void moveDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (moveDlg != null)
            {
                moveDlg.Dispose();
                moveDlg = null;
            }
        }
    }
}
