/*
 * Interactive 3D editing tool that moves or copies picked surface or entity models in a scene. The
 * constructor's mode number decides the behaviour: 0 moves surfaces, 1 copies surfaces, 2 moves
 * entities and 3 copies entities. It wires a PickTool for selection and a G3DEditMoveTool gizmo.
 * pickTool_Picked builds the selection, opens the layer's feature class and loads working
 * geometries; in copy modes it first appends copies and loads those instead. Gizmo drags or the
 * E-key dialog send deltas through Update and UpdateModes into a preview, and UpdateModeToSfcls
 * writes the moved geometry back on mouse up or dialog OK. The selection lists, the open feature
 * class and the gizmo are shared state; ReSetState clears it after database or layer events, undo
 * or redo, Tab, X and right double-click.
 */
using System;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using System.Collections.Generic;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Map;
using RalteTec.GeoMap;
using RalteTec.Edit3D.History;
using System.Drawing;
using Color = System.Drawing.Color;
using System.Windows.Forms;
using RalteTec.PlugUtility;

namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 图元移动
    /// </summary>
    public class G3DMoveSurfacesEdit : BasTool
    {
        #region 成员变量

        /// <summary>
        /// Host application; supplies the active layer, the status-bar statics and the plugin
        /// container, and RemoveEvent detaches its events again.
        /// </summary>
        private IApplication App = null;

        /// <summary>
        /// Scene view the tool is bound to; all picking, highlighting, scene updates and preview
        /// drawing go through it.
        /// </summary>
        private SceneControl control = null;
        /// <summary>
        /// Selects models under the cursor or inside a frame; its results arrive in
        /// pickTool_Picked.
        /// </summary>
        private PickTool pickTool = null;
        /// <summary>
        /// On-screen move gizmo; ReSetState replaces it with a fresh instance and Stop disposes it,
        /// so callers check it for null first.
        /// </summary>
        private G3DEditMoveTool moveTool = null;
        /// <summary>
        /// 要素类对象
        /// </summary>
        private SFeatureCls editsfcls = null;
        /// <summary>
        /// 编辑 图层
        /// </summary>
        private G3DLayer editLayer = null;
        /// <summary>
        /// Layer, model and scene identifiers of the hit last examined in pickTool_Picked, whether
        /// or not that hit was kept; the copy methods require it to be set.
        /// </summary>
        private ModelInfo mdinfo = null;
        /// <summary>
        /// 捕捉上一图元信息
        /// </summary>
        private ModelInfo LastInfo = null;
        /// <summary>
        /// Scene of the last examined hit; used for highlighting and for telling the control which
        /// models were added or changed.
        /// </summary>
        private Scene editScene = null;
        /// <summary>
        /// Gizmo position in display coordinates: the picked local position multiplied by scale,
        /// then shifted by drags or by the dialog.
        /// </summary>
        private Dot3D nowDot = null;
        /// <summary>
        /// Display scale of the edited model layer; deltas are divided by it to get data-space
        /// offsets, and the scale-change handler rescales nowDot by the ratio of new to old scale.
        /// </summary>
        private Dot3D scale = null;
        /// <summary>
        /// Copy of nowDot taken when a left press lands on the gizmo.
        /// </summary>
        private Dot3D LastDot = new Dot3D(0, 0, 0);

        /// <summary>
        /// 当前编辑三维模型
        /// </summary>
        private GeoAnySurface editSurface = null;
        /// <summary>
        /// Working entity geometry shared by the copy and write-back code; each use overwrites it.
        /// </summary>
        private GeoAnyEntity editAntEntity = null;
        /// <summary>
        /// Clones appended by CopyThisObj; both are cleared on a right double-click in copy modes.
        /// </summary>
        private GeoAnySurface CopySurface = null;
        private GeoAnyEntity CopyEntity = null;
        /// <summary>
        /// Geometry type of the last examined layer; selects the surface or entity branch in the
        /// copy methods.
        /// </summary>
        private GeomType editType = GeomType.enumGeomTypeNull;
        
        /// <summary>
        /// 面信息
        /// </summary>
        private SurfaceInfo sInfo = null;
        /// <summary>
        /// 体信息
        /// </summary>
        private EntityInfo eInfo = null;

        /// <summary>
        /// True once a selection exists and the gizmo is placed; mouse down and mouse move ignore
        /// the gizmo while it is false.
        /// </summary>
        private bool hasSurface = false;
        //在哪个面上
        private int moveType = -1;
        /// <summary>
        /// Mode passed to the constructor: 0 and 1 work on surfaces, 2 and 3 on entities, and 1 and
        /// 3 move copies instead of the picked originals.
        /// </summary>
        private int editOperType = 0;
        /// <summary>
        /// Set between left mouse down and mouse up; OnMouseMove only applies deltas while it is
        /// true.
        /// </summary>
        private bool lbtnDown = false;

        /// <summary>
        /// Draws the axis and plane hint labels at the gizmo position.
        /// </summary>
        private Label3DManager label3DMgr = null;
        /// <summary>
        /// Label text colour as a packed 32-bit ARGB value.
        /// </summary>
        private uint colValue = 0;
        /// <summary>
        /// Object id returned by the latest Append of a copy.
        /// </summary>
        private int addOid = 0;

        /// <summary>
        /// Status-bar slots for the operation name and the current coordinate; either may be null
        /// if the container has none.
        /// </summary>
        private IStatic operateStatic = null;
        private IStatic xyzStatic = null;

        /// <summary>
        /// Kept so that RemoveEvent can remove the same delegate instance from the control.
        /// </summary>
        private MouseEventHandler dbMouseHand = null;
        //单击 decoratorBar的按钮隐藏移动操作器红色箭头
        private XtraEditTreeControl.ICommandUnvisiableHandle TreeHand = null;
        //单击 decoratorBar的按钮显示移动操作器红色箭头
        private XtraEditTreeControl.ICommandVisiableHandle TreeHandVisible = null;
        //数据库清除面或体
        private XtraEditTreeControl.IDeleteLayerHandle TreeDelHand = null;
        //库打开刷新移动器位置
        private EventContents.GMPOpenedHandle GMPOpen = null;
        //库关闭刷新移动器位置
        private EventContents.GMPClosedHandle GMPClose = null;
        //图层缩放比例改变时，刷新移动器的位置
        private XtraEditTreeControl.ICommandScaleHandle treeScaleHand = null;
        //当前捕捉状态
        private int CatchAxis = 0;

        /// <summary>
        /// Modeless coordinate dialog opened with the E key; it is disposed and set to null on
        /// cancel or close, so the next E creates a new one.
        /// </summary>
        private MoveParam moveDlg = null;

        /// <summary>
        /// Picked local positions, index-aligned with selInfos; entries are added to and removed
        /// from both lists at the same index.
        /// </summary>
        private List<Dot3D> infosPos = new List<Dot3D>();
        /// <summary>
        /// Current selection in pick order; the last entry supplies the gizmo position.
        /// </summary>
        private List<ModelInfo> selInfos = new List<ModelInfo>();
        /// <summary>
        /// Originals that already have a copy in this session, so that picking them again does not
        /// copy them twice.
        /// </summary>
        private List<ModelInfo> Copyinfos = new List<ModelInfo>();
        /// <summary>
        /// Object ids of the copies in creation order; in copy modes these are the models moved and
        /// written back.
        /// </summary>
        private List<int> addOids = new List<int>();
        /// <summary>
        /// Object ids that HightLightModes highlights: the picked ids in move modes, the copy ids
        /// in copy modes.
        /// </summary>
        private List<uint> selOids = new List<uint>();

        //单击移动面
        private bool dbClick = false;
        /// <summary>
        /// True while frame selection is on (X key); limits hits to the active layer and is cleared
        /// after each successful pick.
        /// </summary>
        private bool framePickUp = false;
        /// <summary>
        /// Layer of the mode's geometry type that is active in the application; refreshed whenever
        /// the application state changes.
        /// </summary>
        private GMSimpleLayer activeLayer = null;

        /// <summary>
        /// False until the gizmo has received its first InitPos; reset whenever the gizmo is
        /// recreated.
        /// </summary>
        private bool hasInit = false;

        /// <summary>
        /// Working geometries in data coordinates, paired by index with the ids being edited; each
        /// move replaces an entry with the moved result.
        /// </summary>
        private List<IGeometry3D> geoModes = new List<IGeometry3D>();
        /// <summary>
        /// Temporary preview drawing of the moved models; cleared after each commit and on mouse
        /// up.
        /// </summary>
        private Graphics3D grapics = null;
        /// <summary>
        /// Set when UpdateModes has changed geoModes; tells mouse up or dialog OK that there is
        /// something to write to the feature class.
        /// </summary>
        private bool needUpdate = false;

        #endregion 成员变量

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="app">应用程序对象</param>
        /// <param name="oper">0 移动面，1 复制面，2 移动体，3 复制体</param>
        public G3DMoveSurfacesEdit(IApplication app, int oper)
        {
            App = app;

            // Without an application the tool returns before subscribing to anything.
            if (App == null)
            {
                return;
            }
            // The mode picks the geometry type of the active layer, which frame picking uses as
            // its filter.
            if (oper == 0 || oper == 1)
            {
                activeLayer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.enumGeomType3DSurface);
            }
            if (oper == 2 || oper == 3)
            {
                activeLayer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.enumGeomType3DEntity);
            }
            App.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);

            // Both statics are looked up by the type's full name; a missing one stays null, and
            // every caption update checks for that.
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);
            App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);

            control = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
            // Without a scene control the rest of the setup is skipped.
            if (control == null)
            {
                return;
            }
            // Preview graphics for moved models; UpdateModes recreates them if they were released.
            grapics = control.CreateGraphics();
            dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;

            pickTool = new PickTool(control);
            moveTool = new G3DEditMoveTool(control);
            pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);
            pickTool.SetPickTolerance(8);
            hasSurface = false;

            // The tool makes itself the control's active tool so that the mouse and key overrides
            // below receive input.
            control.SetActiveTool(this);
            label3DMgr = new Label3DManager();
            label3DMgr.SetActiveView(control);

            // Labels use opaque green, stored in the packed ARGB form the label manager takes.
            Color col = Color.FromArgb(255, 0, 255, 0);
            colValue = (uint)col.ToArgb();

            // Identity scale until a model layer is picked and supplies its own.
            scale = new Dot3D(1, 1, 1);

            // editOperType has to be set before InitOper reads it to choose the caption.
            editOperType = oper;
            InitOper();

            //分配空间
            sInfo = new SurfaceInfo();
            sInfo.FillColor = 6;

            eInfo = new EntityInfo();
            eInfo.FillColor = 6;
            // Start begins picking together with the base tool.
            Start();

            // History is bound to the control before any pick can record an operation.
            HistorySingle.Initialize(control);
            
            HistorySingle.AfterRedoUndoEvent += new EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            AddEvent();

        }
        #region 生命周期管理
        /// <summary>
        /// Removes the handlers added in the constructor and AddEvent. Each field is set to null
        /// so a second call does nothing.
        /// </summary>
        private void RemoveEvent()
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

            if (TreeHandVisible != null)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= TreeHandVisible;
                TreeHandVisible = null;
            }

            if (TreeDelHand != null)
            {
                XtraEditTreeControl.IDeleteLayerEvent -= TreeDelHand;
                TreeDelHand = null;
            }
            if (GMPOpen != null)
            {
                EventContents.GMPOpenedEvent -= GMPOpen;
                GMPOpen = null;
            }
            if (GMPClose != null)
            {
                EventContents.GMPClosedEvent -= GMPClose;
                GMPClose = null;
            }
            if (treeScaleHand != null)
            {
                XtraEditTreeControl.ICommandChangeScaleEvent -= treeScaleHand;
                treeScaleHand = null;
            }
            // A new delegate removes the earlier subscription, because delegates compare equal
            // when they refer to the same object and method.
            App.StateManager.StateChangedEvent -= new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);
            HistorySingle.AfterRedoUndoEvent -= new EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
        }
        /// <summary>
        /// Subscribes to tree-control and database events and stores each delegate in a field;
        /// RemoveEvent needs those fields to detach them and to skip the ones already removed.
        /// </summary>
        private void AddEvent()
        {
            TreeHand = new XtraEditTreeControl.ICommandUnvisiableHandle(XtraEditTreeControl_ICommandUnvisiableEvent);
            XtraEditTreeControl.ICommandUnvisiableEvent += TreeHand;

            TreeHandVisible = new XtraEditTreeControl.ICommandVisiableHandle(XtraEditTreeControl_ICommandVisiableEvent);
            XtraEditTreeControl.ICommandVisiableEvent += TreeHandVisible;

            TreeDelHand = new XtraEditTreeControl.IDeleteLayerHandle(XtraEditTreeControl_IDeleteLayerEvent);
            XtraEditTreeControl.IDeleteLayerEvent += TreeDelHand;

            GMPOpen = new EventContents.GMPOpenedHandle(EventContents_GMPOpenedEvent);
            EventContents.GMPOpenedEvent += GMPOpen;

            GMPClose = new EventContents.GMPClosedHandle(EventContents_GMPClosedEvent);
            EventContents.GMPClosedEvent += GMPClose;
            treeScaleHand = new XtraEditTreeControl.ICommandScaleHandle(XtraEditTreeControl_ICommandChangeScaleEvent);
            XtraEditTreeControl.ICommandChangeScaleEvent += treeScaleHand;

        }

        /// <summary>
        /// Handles a display-scale change. If one of the layers is the edited feature class, it
        /// rescales the gizmo position by new over old scale per axis and moves the gizmo there.
        /// For example, nowDot.X 5 with old scale 1 and new scale 2 becomes 10. It then rebuilds
        /// the highlight.
        /// </summary>
        private void XtraEditTreeControl_ICommandChangeScaleEvent(List<GMLayer> layers, Dot3D scale0)
        {
            if (layers == null)
                return;
            if (editsfcls == null)
            {
                return;
            }
            // URLs are compared in lower case with the '/fds/' segment rewritten to '/ds/', so
            // both spellings of the same class match.
            string currentUrl = editsfcls.URL.ToLower();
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
                if (currentUrl.Contains("/fds/"))//mdb版本
                {
                    currentUrl = currentUrl.Replace("/fds/", "/ds/");
                }

                string treeUrl = layers[i].m_layerURL.ToLower();
                if (treeUrl.Contains("/fds/"))//mdb版本
                {
                    treeUrl = treeUrl.Replace("/fds/", "/ds/");
                }

                if (string.Compare(currentUrl, treeUrl, true) == 0)
                {
                    // Rescaling only happens when a gizmo is placed; with hasInit false the next
                    // pick sets the position anyway.
                    if (moveTool != null && hasInit && nowDot != null)
                    {
                        nowDot.X = nowDot.X * (scale0.X / scale.X);
                        nowDot.Y = nowDot.Y * (scale0.Y / scale.Y);
                        nowDot.Z = nowDot.Z * (scale0.Z / scale.Z);
                        moveTool.onMoveToPosition(nowDot);
                    }
                    HightLightModes();

                    // The new scale is stored as a clone, so the next change divides by this
                    // value.
                    scale = scale0.Clone();

                    return;
                }
            }
        }

        /// <summary>
        /// Refreshes activeLayer with the mode's geometry type on every state change, so frame
        /// picking follows the current edit layer.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (editOperType == 0 || editOperType == 1)
            {
                activeLayer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.enumGeomType3DSurface);
            }
            if (editOperType == 2 || editOperType == 3)
            {
                activeLayer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.enumGeomType3DEntity);
            }

        }

        /// <summary>
        /// Closing a database drops the selection and the open feature class through ReSetState.
        /// </summary>
        private void EventContents_GMPClosedEvent(object obj)
        {
            ReSetState();

        }

        /// <summary>
        /// Opening a database resets the tool the same way as closing one.
        /// </summary>
        private void EventContents_GMPOpenedEvent(object obj)
        {
            ReSetState();

        }

        /// <summary>
        /// Resets the tool when the deleted URL matches the edited feature class, using the same
        /// '/fds/' to '/ds/' normalisation as the other tree handlers.
        /// </summary>
        private void XtraEditTreeControl_IDeleteLayerEvent(string url)
        {
            if (url == null)
                return;
            if (editsfcls == null)
            {
                return;
            }
            string currentUrl = editsfcls.URL.ToLower();
            if (currentUrl.Contains("/fds/"))//mdb版本
            {
                currentUrl = currentUrl.Replace("/fds/", "/ds/");
            }

            string treeUrl = url.ToLower();
            if (treeUrl.Contains("/fds/"))//mdb版本
            {
                treeUrl = treeUrl.Replace("/fds/", "/ds/");
            }

            if (string.Compare(currentUrl, treeUrl, true) == 0)
            {
                ReSetState();
            }
        }

        /// <summary>
        /// Shows the gizmo again when the edited layer is among the layers made visible.
        /// </summary>
        private void XtraEditTreeControl_ICommandVisiableEvent(List<GMLayer> layers)
        {
            if (layers == null)
                return;
            if (editsfcls == null)
            {
                return;
            }
            string currentUrl = editsfcls.URL.ToLower();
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
                if (currentUrl.Contains("/fds/"))//mdb版本
                {
                    currentUrl = currentUrl.Replace("/fds/", "/ds/");
                }

                string treeUrl = layers[i].m_layerURL.ToLower();
                if (treeUrl.Contains("/fds/"))//mdb版本
                {
                    treeUrl = treeUrl.Replace("/fds/", "/ds/");
                }

                if (string.Compare(currentUrl, treeUrl, true) == 0)
                {
                    SetVisible(true);
                    return;
                }
            }
        }

        /// <summary>
        /// Hides the gizmo when the edited layer is among the layers hidden in the tree.
        /// </summary>
        private void XtraEditTreeControl_ICommandUnvisiableEvent(List<GMLayer> layers)
        {
            if (layers == null)
                return;
            if (editsfcls == null)
            {
                return;
            }
            string currentUrl = editsfcls.URL.ToLower();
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
                if (currentUrl.Contains("/fds/"))//mdb版本
                {
                    currentUrl = currentUrl.Replace("/fds/", "/ds/");
                }

                string treeUrl = layers[i].m_layerURL.ToLower();
                if (treeUrl.Contains("/fds/"))//mdb版本
                {
                    treeUrl = treeUrl.Replace("/fds/", "/ds/");
                }

                if (string.Compare(currentUrl, treeUrl, true) == 0)
                {
                    SetVisible(false);
                    return;
                }
            }

        }

        /// <summary>
        /// Writes the status caption for the mode: a move caption for 0 and 2, a copy caption for 1
        /// and 3, naming surfaces or entities.
        /// </summary>
        private void InitOper()
        {
            if (editOperType == 0 || editOperType == 2)
            {
                if (operateStatic != null)
                {
                    string caption = "移动图元，E/e键调用设置框";
                    if (editOperType == 0)
                    {
                        caption = "移动面";
                    }
                    if (editOperType == 2)
                    {
                        caption = "移动体";
                    }
                    App.PluginContainer.SetStaticCaption(operateStatic, caption);
                }
            }
            if (editOperType == 1 || editOperType == 3)
            {
                if (operateStatic != null)
                {
                    string caption = "复制图元，E/e键调用设置框";
                    if (editOperType == 1)
                    {
                        caption = "复制面";
                    }
                    if (editOperType == 3)
                    {
                        caption = "复制体";
                    }
                    App.PluginContainer.SetStaticCaption(operateStatic, caption);
                }
            }
        }

        /// <summary>
        /// Undo or redo changes the stored data, so the selection, the copies list and the working
        /// geometries are discarded.
        /// </summary>
        private void HistorySingle_AfterRedoUndoEvent(object sender, HistoryEventArgs e)
        {
            ReSetState();
        }

        /// <summary>
        /// Stop works through the scene control, so it is skipped when the constructor found none.
        /// </summary>
        private void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            if (control == null)
            {
                return;
            }
            Stop();
        }

        /// <summary>
        /// Returns the index of the entry that matches info on layer index, model id and scene
        /// entity. It returns -1 when nothing matches or when either argument is null.
        /// </summary>
        private int isSel(List<ModelInfo> sels, ModelInfo info)
        {
            if (sels == null || info == null)
            {
                return -1;
            }
            for (int i = 0; i < sels.Count; i++)
            {
                if (sels[i].LayerIndex != info.LayerIndex)
                {
                    continue;
                }
                if (sels[i].ModelID != info.ModelID)
                {
                    continue;
                }
                if (sels[i].SddEntity != info.SddEntity)
                {
                    continue;
                }
                return i;
            }
            return -1;
        }

        /// <summary>
        /// Rebuilds the highlight: it stops any custom display, then highlights selOids on the
        /// edited layer. Without a scene, a layer or a valid render index it returns before
        /// touching the display. An empty selOids leaves nothing highlighted.
        /// </summary>
        private void HightLightModes()
        {
            if (editScene == null)
            {
                return;
            }
            if (editLayer == null)
            {
                return;
            }
            int renderindex = editLayer.GetLayerRenderIndex();
            if (renderindex < 0)
            {
                return;
            }
            control.StopCustomDisplay();
            if (selOids.Count >= 1)
            {
                control.StartCustomDisplay(editScene, (uint)renderindex, selOids.ToArray(), CustomDisplayType.SetHighlightLimit);
            }
        }

        #endregion 生命周期管理

        #region  消息处理
        /// <summary>
        /// Pick处理
        /// </summary>
        private void pickTool_Picked(object sender, Pick3DEventArgs e)
        {
           
            // A failed pick leaves the selection and the gizmo unchanged.
            if (e.IsSuccess==false)
            {
                return;
            }
            //得到对象
            for (int i = 0; i < e.Sel3DSet.Num; i++)
            {
                // A new ModelInfo is created for each hit, so the entries stored in selInfos are
                // separate objects.
                mdinfo = new ModelInfo();
                mdinfo.LayerIndex = e.Sel3DSet[i].Info.LayerIndex;
                mdinfo.ModelID = e.Sel3DSet[i].Info.ModelID;
                mdinfo.SddEntity = e.Sel3DSet[i].Info.SddEntity;
                editScene = control.GetScene(mdinfo.SddEntity);
                if (editScene == null)
                {
                    continue;
                }
                G3DLayer tempLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
                if (tempLayer == null)
                {
                    continue;
                }
                //框选时只拾取当前编辑图层
                if (framePickUp && activeLayer != null && activeLayer.m_g3dLayer != null)
                {
                    // An exact URL string comparison, unlike the normalised comparison in the tree
                    // handlers.
                    if (activeLayer.m_g3dLayer.URL != tempLayer.URL)
                    {
                        continue;
                    }
                }
                editLayer = tempLayer;
                editType = editLayer.GeometryType;
                // Hits whose layer has the wrong geometry type for the mode are skipped.
                if (editOperType == 0 || editOperType == 1)
                {
                    if (editType != GeomType.enumGeomType3DSurface)
                    {
                        continue;
                    }
                }
                if (editOperType == 2 || editOperType == 3)
                {
                    if (editType != GeomType.enumGeomType3DEntity)
                    {
                        continue;
                    }
                }
                //记录选择的顺序
                Dot3D toSet = e.Sel3DSet[i].LocalPos.Clone();
                // Picking a model that is already selected removes it; a new model is appended
                // together with its local position.
                int selIndex = isSel(selInfos, mdinfo);
                //获得索引之后放到集合的最后位置了
                if (selIndex <= -1)
                {
                    //单击移动面
                    if (dbClick && selInfos.Count >= 1)
                    {
                        // A double-click pick on a new model replaces the whole selection,
                        // including the copy bookkeeping, instead of adding to it.
                        selInfos.Clear();
                        infosPos.Clear();
                        addOids.Clear();
                        Copyinfos.Clear();
                        selOids.Clear();
                    }

                    selInfos.Add(mdinfo);
                    infosPos.Add(toSet);
                    //当前位置
                    nowDot = e.Sel3DSet[i].LocalPos.Clone();

                }
                else
                {
                    // Deselection removes the same index from both parallel lists.
                    selInfos.RemoveAt(selIndex);
                    infosPos.RemoveAt(selIndex);
                }

                if (dbClick)
                {//一次单击只查找一个图元
                    break;
                }
            }
            // If the toggles emptied the selection, the tool returns to its idle state.
            if (selInfos.Count <= 0)
            {
                hasSurface = false;
                ReSetState();
                return;
            }
            if (infosPos.Count >= 1)
            {
                // The gizmo goes to the position of the most recently added selection entry.
                nowDot = infosPos[infosPos.Count - 1].Clone();
            }
            GMLayer gmLayer = GMRunTime.GetGMLayerByURL(App, editLayer.URL);
            // Only model layers carry a display scale; for other layers the previous scale stays
            // in effect.
            ModelLayer ml = editLayer as ModelLayer;
            if (ml != null)
            {
                scale = ml.GetScale();
            }
            // Any previously open feature class is closed, so the class is always reopened on the
            // current layer's URL.
            if (editsfcls != null)
            {
                if (editsfcls.HasOpen())
                {
                    editsfcls.Close();
                    editsfcls.Dispose();
                    editsfcls = null;
                }
            }

            editsfcls = new SFeatureCls();
            // If the layer cannot be opened, the selection is kept, but no gizmo is placed and
            // hasSurface stays false.
            if (!editsfcls.Open(editLayer.URL))
            {
                editsfcls.Dispose();
                editsfcls = null;
                return;
            }
            if (selOids != null)
            {
                selOids.Clear();
            }
            else
            {
                selOids = new List<uint>();
            }
            // Move modes record an Update entry for every selected model in one history step
            // before any change is made. They then load those models' geometries as the working
            // set.
            if (editOperType == 0 || editOperType == 2)
            {
                geoModes.Clear();
                HistorySingle.Start("移动面或体");
                foreach (ModelInfo info in selInfos)
                {
                    HistorySingle.AppendOperData(editsfcls, info.ModelID, OperationType.Update);
                    selOids.Add(info.ModelID);
                    geoModes.Add(editsfcls.GetGeometry(info.ModelID) as IGeometry3D);
                }
                //获取当前要素类操作回退集合
                HistorySingle.End();
            }
            else
            {
                // Copy modes first append copies of originals that have none yet, then load the
                // copies' geometries by type into the working set.
                CopyThisObjs();
                geoModes.Clear();
                GeometryType geoType = GeometryType.GeoNone;
                foreach (int oid in addOids)
                {
                    geoType = editsfcls.GetGeometryType(oid);
                    switch (geoType)
                    {
                        case GeometryType.GeoAnySurface:
                            editSurface = editsfcls.GetGeometry(oid) as GeoAnySurface;
                            if (editSurface != null)
                            {
                                geoModes.Add(editSurface);
                            }
                            break;
                        case GeometryType.GeoMultiSurface:
                            GeoMultiSurface multiof = editsfcls.GetGeometry(oid) as GeoMultiSurface;
                            if (multiof != null)
                            {
                                geoModes.Add(multiof);
                            }
                            break;
                        case GeometryType.GeoAnyEntity:
                            editAntEntity = editsfcls.GetGeometry(oid) as GeoAnyEntity;
                            if (editAntEntity != null)
                            {
                                geoModes.Add(editAntEntity);
                            }
                            break;
                        case GeometryType.GeoMultiEntity:
                            GeoMultiEntity multiEnt = editsfcls.GetGeometry(oid) as GeoMultiEntity;
                            if (multiEnt != null)
                            {
                                geoModes.Add(multiEnt);
                            }
                            break;
                    }
                    // selOids receives every copy id, whether or not its geometry was loaded.
                    selOids.Add((uint)oid);
                }
            }
            // ReSetState or Stop may have recreated or removed the gizmo; hasInit decides between
            // placing it and moving it.
            if (moveTool == null)
            {
                moveTool = new G3DEditMoveTool(control);
                hasInit = false;
            }
            //单击在窗口坐标系下，需要转换到数据坐标系
            //添加单击面时，scale不为1时，选中时，坐标还原为数据坐标系下起始点处，感觉与该起始点计算有关
            nowDot.X = nowDot.X * scale.X;
            // Worked per axis: a picked local X of 3 with scale.X 2 gives a gizmo X of 6. Update
            // later divides drag deltas by the same scale.
            nowDot.Y = nowDot.Y * scale.Y;
            nowDot.Z = nowDot.Z * scale.Z;
            if (!hasInit)
            {
                moveTool.InitPos(nowDot);
                hasInit = true;
            }
            else
            {
                moveTool.onMoveToPosition(nowDot);
            }
            HightLightModes();
            // A second highlight is started with the originals' model ids, which in copy modes
            // differ from the copy ids in selOids.
            List<uint> selOids1 = new List<uint>();
            for (int i = 0; i < selInfos.Count; i++)
            {
                selOids1.Add(selInfos[i].ModelID);
            }
            int renderindex = editLayer.GetLayerRenderIndex();
            control.StartCustomDisplay(editScene, (uint)renderindex, selOids1.ToArray(), CustomDisplayType.SetHighlightLimit);
            if (xyzStatic != null)
            {
                // The status bar shows the gizmo position with three decimals per axis.
                string sztext = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                App.PluginContainer.SetStaticCaption(xyzStatic, sztext);
            }
            // Frame selection ends after one successful pick, so X has to be pressed again for
            // another frame.
            framePickUp = false;
            pickTool.StopPickUp();
            hasSurface = true;

        }

        /// <summary>
        /// 复制当前图元
        /// </summary>
        private void CopyThisObj()
        {
            // Nothing is copied unless a feature class, a scene, a picked model and a layer are
            // all present.
            if (editsfcls == null || editScene == null || mdinfo == null || editLayer == null)
            {
                return;
            }
            int renderindex = -1;
            if (editType == GeomType.enumGeomType3DSurface)
            {
                if (editSurface == null)
                {
                    return;
                }
                // The clone is appended with the source model's attributes and info. The scene is
                // told about the new id before its Add entry is recorded in history.
                GeoAnySurface dup = editSurface.Clone() as GeoAnySurface;
                addOid = (int)editsfcls.Append(dup, editsfcls.GetAtt(mdinfo.ModelID), editsfcls.GetInfo(mdinfo.ModelID));
                CopySurface = dup;
                renderindex = editLayer.GetLayerRenderIndex();
                control.UpdateScene(editScene, renderindex, (uint)addOid, ModelOperType.ModelOper_Add);
                //添加回退功能
                HistorySingle.Start("复制面");
                HistorySingle.AppendOperData(editsfcls, addOid, OperationType.Add);
                //获取当前要素类操作回退集合
                HistorySingle.End();
            }
            else if (editType == GeomType.enumGeomType3DEntity)
            {
                // The entity branch works like the surface branch, using editAntEntity as the
                // source.
                GeoAnyEntity dua = editAntEntity.Clone() as GeoAnyEntity;
                addOid = (int)editsfcls.Append(dua, editsfcls.GetAtt(mdinfo.ModelID), editsfcls.GetInfo(mdinfo.ModelID));
                CopyEntity = dua;
                renderindex = editLayer.GetLayerRenderIndex();
                control.UpdateScene(editScene, renderindex, (uint)addOid, ModelOperType.ModelOper_Add);
                //添加回退功能
                HistorySingle.Start("复制体");
                HistorySingle.AppendOperData(editsfcls, addOid, OperationType.Add);
                //获取当前要素类操作回退集合
                HistorySingle.End();
            }

        }

        /// <summary>
        /// Appends one copy for each selected original that has none yet, reusing the original's
        /// attributes and info, and adds each copy to the scene. It then records one history step
        /// with Add entries for the copies made in this call. For example, with two copies from an
        /// earlier pick and a third original newly selected, firstNew is 2 and only addOids[2] is
        /// recorded.
        /// </summary>
        private void CopyThisObjs()
        {
            if (editsfcls == null || editScene == null || mdinfo == null || editLayer == null)
            {
                return;
            }
            int renderindex = -1;
            // Marks where this call's copies start in addOids.
            int firstNew = addOids.Count;
            GeometryType geoType = GeometryType.GeoNone;
            if (editType == GeomType.enumGeomType3DSurface)
            {
                renderindex = editLayer.GetLayerRenderIndex();
                foreach (ModelInfo info in selInfos)
                {
                    // Originals that were already copied are skipped, so re-picking them does not
                    // duplicate them.
                    if (isSel(Copyinfos, info) >= 0)
                    {
                        continue;
                    }
                    geoType = editsfcls.GetGeometryType(info.ModelID);
                    switch (geoType)
                    {
                        case GeometryType.GeoAnySurface:
                            editSurface = editsfcls.GetGeometry(info.ModelID) as GeoAnySurface;
                            if (editSurface == null)
                            {
                                continue;
                            }
                            GeoAnySurface dup = editSurface.Clone() as GeoAnySurface;
                            addOid = (int)editsfcls.Append(dup, editsfcls.GetAtt(info.ModelID), editsfcls.GetInfo(info.ModelID));
                            break;
                        case GeometryType.GeoMultiSurface:
                            GeoMultiSurface multi = editsfcls.GetGeometry(info.ModelID) as GeoMultiSurface;
                            if (multi == null)
                            {
                                continue;
                            }
                            GeoMultiSurface dup1 = multi.Clone() as GeoMultiSurface;
                            addOid = (int)editsfcls.Append(dup1, editsfcls.GetAtt(info.ModelID), editsfcls.GetInfo(info.ModelID));
                            break;
                    }
                    // A non-positive id from Append is treated as a failed append and is not
                    // tracked.
                    if (addOid <= 0)
                    {
                        continue;
                    }
                    addOids.Add(addOid);
                    Copyinfos.Add(info);
                    control.UpdateScene(editScene, renderindex, (uint)addOid, ModelOperType.ModelOper_Add);
                }
                //添加回退功能
                HistorySingle.Start("复制面");
                for (int k = firstNew; k < addOids.Count; k++)
                {
                    HistorySingle.AppendOperData(editsfcls, addOids[k], OperationType.Add);
                }
                //获取当前要素类操作回退集合
                HistorySingle.End();
            }
            else if (editType == GeomType.enumGeomType3DEntity)
            {
                // Same steps as the surface branch, for entity and multi-entity geometries.
                renderindex = editLayer.GetLayerRenderIndex();
                foreach (ModelInfo info in selInfos)
                {
                    if (isSel(Copyinfos, info) >= 0)
                    {
                        continue;
                    }
                    geoType = editsfcls.GetGeometryType(info.ModelID);
                    switch (geoType)
                    {
                        case GeometryType.GeoAnyEntity:
                            editAntEntity = editsfcls.GetGeometry(info.ModelID) as GeoAnyEntity;
                            if (editAntEntity == null)
                            {
                                continue;
                            }
                            GeoAnyEntity dup = editAntEntity.Clone() as GeoAnyEntity;
                            addOid = (int)editsfcls.Append(dup, editsfcls.GetAtt(info.ModelID), editsfcls.GetInfo(info.ModelID));
                            break;
                        case GeometryType.GeoMultiEntity:
                            GeoMultiEntity multi = editsfcls.GetGeometry(info.ModelID) as GeoMultiEntity;
                            if (multi == null)
                            {
                                continue;
                            }
                            GeoMultiEntity dup1 = multi.Clone() as GeoMultiEntity;
                            addOid = (int)editsfcls.Append(dup1, editsfcls.GetAtt(info.ModelID), editsfcls.GetInfo(info.ModelID));
                            break;
                    }
                    if (addOid <= 0)
                    {
                        continue;
                    }
                    addOids.Add(addOid);
                    Copyinfos.Add(info);
                    control.UpdateScene(editScene, renderindex, (uint)addOid, ModelOperType.ModelOper_Add);
                }
                //添加回退功能
                HistorySingle.Start("复制体");
                for (int k = firstNew; k < addOids.Count; k++)
                {
                    HistorySingle.AppendOperData(editsfcls, addOids[k], OperationType.Add);
                }
                //获取当前要素类操作回退集合
                HistorySingle.End();
            }

        }

        #endregion 消息处理

        /// <summary>
        /// Converts a display-space delta to data space by dividing each axis by scale, then
        /// applies it through UpdateModes. For example, dx 10 with scale.X 2 moves the geometry by
        /// 5.
        /// </summary>
        private void Update(bool copy, double dx, double dy, double dz)
        {
            // Nothing moves without an open feature class and a scene.
            if (editsfcls == null || editScene == null)
            {
                return;
            }
            UpdateModes(dx / scale.X, dy / scale.Y, dz / scale.Z);
           
        }

        /// <summary>
        /// Writes geoModes to the feature class: entry i goes to id currentSel[i], keeping that
        /// id's attributes and info, then each id is refreshed in the scene. Nothing is written
        /// when the counts of ids and geometries differ, because the index pairing would then be
        /// wrong.
        /// </summary>
        private void UpdateModeToSfcls()
        {
            if (editScene == null || editLayer == null || editsfcls == null)
            {
                return;
            }
            List<int> currentSel = new List<int>();
            if (editOperType == 1 || editOperType == 3)
            {
                // Copy modes write to the copy ids, move modes to the picked originals.
                currentSel = addOids;
            }
            else
            {
                for (int i = 0; i < selInfos.Count; i++)
                {
                    currentSel.Add((int)selInfos[i].ModelID);
                }
            }
            GeometryType geoType = GeometryType.GeoNone;
            int num = geoModes.Count;
            if (currentSel.Count != num)
            {
                return;
            }
            for (int i = 0; i < num; i++)
            {
                int index = currentSel[i];
                // Only geometry types that match the mode are written; other ids are left as
                // stored but are still refreshed below.
                if (editOperType == 0 || editOperType == 1)
                {
                    geoType = editsfcls.GetGeometryType(index);
                    switch (geoType)
                    {
                        case GeometryType.GeoAnySurface:
                            GeoAnySurface surface = geoModes[i] as GeoAnySurface;
                            if (surface != null)
                            {
                                editsfcls.Update(index, surface, editsfcls.GetAtt(index), editsfcls.GetInfo(index));
                            }
                            break;
                        case GeometryType.GeoMultiSurface:
                            GeoMultiSurface msurface = geoModes[i] as GeoMultiSurface;
                            if (msurface != null)
                            {
                                editsfcls.Update(index, msurface, editsfcls.GetAtt(index), editsfcls.GetInfo(index));
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (editOperType == 2 || editOperType == 3)
                {
                    GeoAnyEntity ent = geoModes[i] as GeoAnyEntity;
                    geoType = editsfcls.GetGeometryType(index);
                    switch (geoType)
                    {
                        case GeometryType.GeoAnyEntity:
                            editAntEntity = geoModes[i] as GeoAnyEntity;
                            if (editAntEntity != null)
                            {
                                editsfcls.Update(index, ent, editsfcls.GetAtt(index), editsfcls.GetInfo(index));
                            }
                            break;
                        case GeometryType.GeoMultiEntity:
                            GeoMultiEntity mentity = geoModes[i] as GeoMultiEntity;
                            if (mentity != null)
                            {
                                editsfcls.Update(index, mentity, editsfcls.GetAtt(index), editsfcls.GetInfo(index));
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            //重新加载所有
            int layerRenderId = editLayer.GetLayerRenderIndex();
            // Each edited id is redrawn in the scene from the updated store.
            foreach (int item in currentSel)
            {
                control.UpdateScene(editScene, layerRenderId, (uint)item, ModelOperType.ModelOper_Change);
            }
        }

        /// <summary>
        /// Moves every working geometry by the data-space delta and redraws the preview. Moves add
        /// up, because Move's result replaces the entry: two calls with dx 1 leave a model shifted
        /// by 2 from where it was loaded. The stored data does not change until UpdateModeToSfcls.
        /// </summary>
        private void UpdateModes(double dx, double dy, double dz)
        {
            int num = geoModes.Count;
            if (num < 1 || editsfcls == null)
            {
                return;
            }
            // The previous preview is cleared so that only the current positions are drawn; the
            // graphics are recreated if Stop released them.
            if (grapics != null)
            {
                grapics.RemoveAll();
            }
            else
            {
                grapics = control.CreateGraphics();
            }
            List<int> currentSel = new List<int>();
            if (editOperType == 1 || editOperType == 3)
            {
                currentSel = addOids;
            }
            else
            {
                for (int i = 0; i < selInfos.Count; i++)
                {
                    currentSel.Add((int)selInfos[i].ModelID);
                }
            }
            // Mismatched counts of ids and geometries stop the move before anything is shifted.
            if (num != currentSel.Count)
            {
                return;
            }
            GeometryType geoType = GeometryType.GeoNone;

            //最后绘制的移动模型
            for (int i = 0; i < num; i++)
            {
                Model modelShow = new Model();

                geoType = editsfcls.GetGeometryType(currentSel[i]);
                if (editOperType == 0 || editOperType == 1)
                {
                    switch (geoType)
                    {
                        case GeometryType.GeoAnySurface:
                            GeoAnySurface surface = geoModes[i] as GeoAnySurface;
                            //更新3D视图模型列表
                            if (surface != null)
                            {
                                geoModes[i] = surface.Move(dx, dy, dz);
                            }
                            break;
                        case GeometryType.GeoMultiSurface:
                            GeoMultiSurface msurface = geoModes[i] as GeoMultiSurface;
                            //更新3D视图模型列表
                            if (msurface != null)
                            {
                                geoModes[i] = msurface.Move(dx, dy, dz);
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (editOperType == 2 || editOperType == 3)
                {
                    switch (geoType)
                    {
                        case GeometryType.GeoAnyEntity:
                            GeoAnyEntity entity = geoModes[i] as GeoAnyEntity;
                            if (entity != null)
                            {
                                geoModes[i] = entity.Move(dx, dy, dz);
                            }
                            break;
                        case GeometryType.GeoMultiEntity:
                            GeoMultiEntity multi = geoModes[i] as GeoMultiEntity;
                            if (multi != null)
                            {
                                geoModes[i] = multi.Move(dx, dy, dz);
                            }
                            break;
                        default:
                            break;
                    }
                }
                // Each moved geometry is drawn as a preview model with the surface or entity info
                // and the layer's scale, so it lines up with the scaled scene.
                modelShow = modelShow.FromGeometry(geoModes[i]);
                if (editOperType == 0 || editOperType == 1)
                {
                    modelShow.SetSurfaceInfo(sInfo);
                }
                else
                {
                    modelShow.SetEntityInfo(eInfo);
                }
                uint id = grapics.Append(modelShow);
                grapics.SetScale(id, scale);
            }
            if (infosPos != null)
            {
                // Stored pick positions are shifted only when at least two models are selected.
                if (infosPos.Count >= 2)
                {
                    for (int i = 0; i < infosPos.Count; i++)
                    {
                        //转换到窗口下平移数据大小
                        infosPos[i].X += dx;
                        infosPos[i].Y += dy;
                        infosPos[i].Z += dz;
                    }
                }
            }
            needUpdate = true;
        }

        /// <summary>
        /// Routes the control's double-click to OnMouseDbClick.
        /// </summary>
        private void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 重写基本Start方法，启动工具 
        /// </summary>
        public override void Start()
        {
            // The pick tool is started along with the base tool; Stop stops both in reverse order.
            pickTool.Start();
            base.Start();
        }

        /// <summary>
        /// 重写基本Stop方法，停止工具 
        /// </summary>
        public override void Stop()
        {

            // The highlight and the event handlers are removed first, so no handler runs on the
            // objects released below.
            control.StopCustomDisplay();
            RemoveEvent();
            if (grapics != null)
            {
                grapics.RemoveAll();
                control.DeleteGraphics(grapics);
                grapics = null;
            }
            this.control.Cursor = System.Windows.Forms.Cursors.Default;
            if (moveTool != null)
            {
                moveTool.Dispose();
                moveTool = null;
                hasInit = false;
            }
            // The feature class is only closed and released when it reports itself as open.
            if (editsfcls != null)
            {
                if (editsfcls.HasOpen())
                {
                    editsfcls.Close();
                    editsfcls.Dispose();
                    editsfcls = null;
                }
            }
            // Status captions go back to their idle texts.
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
            if (moveDlg != null)
            {
                moveDlg.Dispose();
                moveDlg = null;
            }

            pickTool.StopPickUp();
            pickTool.Stop();
            base.Stop();
        }

        /// <summary>
        /// Shows or hides the gizmo, if one exists.
        /// </summary>
        private void SetVisible(bool bVisible)
        {
            if (moveTool != null)
            {
                moveTool.SetVisible(bVisible);
            }
        }

        /// <summary>
        /// Returns the tool to its idle state. It clears the selection, the copy bookkeeping, the
        /// working geometries, the preview and the highlight, recreates the gizmo and closes the
        /// feature class. nowDot, scale, editLayer and editScene keep their values, so the E dialog
        /// still opens at the last gizmo position.
        /// </summary>
        private void ReSetState()
        {
            CatchAxis = 0;
            needUpdate = false;

            if (control != null)
            {
                this.control.Cursor = System.Windows.Forms.Cursors.Default;
            }
            hasSurface = false;
            if (moveTool != null)
            {
                moveTool.Dispose();
                moveTool = null;
                // A fresh gizmo with hasInit false makes the next pick call InitPos instead of
                // moving the old gizmo.
                moveTool = new G3DEditMoveTool(control);
                hasInit = false;
            }

            if (selInfos != null)
            {
                selInfos.Clear();
            }
            
            if(geoModes != null)
            {
                geoModes.Clear();
            }

            if (grapics != null)
            {
                grapics.RemoveAll();
            }
            if (Copyinfos != null)
            {
                Copyinfos.Clear();
            }
            if (infosPos != null)
            {
                infosPos.Clear();
            }

            if (selOids != null)
            {
                selOids.Clear();
            }

            if (addOids != null)
            {
                addOids.Clear();
            }
            control.StopCustomDisplay();

            if (LastInfo != null)
            {
                LastInfo.LayerIndex = 0;
                LastInfo.ModelID = 0;
                LastInfo.SddEntity = 0;
            }
            if (editsfcls != null)
            {
                if (editsfcls.HasOpen())
                {
                    editsfcls.Close();
                    editsfcls.Dispose();
                    editsfcls = null;
                }
            }
        }

        #region 消息相应

        /// <summary>
        /// 处理鼠标双击事件
        /// </summary>
        /// <param name="sender"> 事件参数</param>
        /// <param name="e">鼠标按键及滚轮参数</param>
        /// <returns>如果执行返回1</returns>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A double-click while the cursor is over a gizmo axis or plane is ignored, so it
                // cannot change the selection in the middle of a manipulation.
                if (CatchAxis != 0)
                {
                    return 1;
                }

                if (moveTool != null)
                {
                    // dbClick makes pickTool_Picked replace the selection and take only the first
                    // hit, for any pick raised while the flag is set.
                    dbClick = true;
                    // When MoveCatched returns true, forwarding the event to the pick tool as a
                    // mouse-up performs the pick.
                    if (moveTool.MoveCatched(sender, e, 1))
                    {
                        hasSurface = false;
                        pickTool.OnMouseUp(sender, e);
                    }
                    dbClick = false;
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right double-click ends the session; copy modes also drop their references to
                // the last single copy.
                if (editOperType == 1 || editOperType == 3)
                {
                    addOid = 0;
                    CopySurface = null;
                    CopyEntity = null;
                }

                ReSetState();
            }
            return 1;
        }

        /// <summary>
        /// 处理鼠标按下事件
        /// </summary>
        /// <param name="sender"> 事件参数</param>
        /// <param name="e">鼠标按键及滚轮参数</param>
        /// <returns>如果执行返回1</returns>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (moveTool != null && hasSurface)
                {
                    // moveType is -1 unless the press hit the gizmo. A hit records the start
                    // position and disables the control's input tool, which OnMouseUp turns back
                    // on.
                    moveType = moveTool.onMouseDown(sender, e);
                    if (moveType != -1)
                    {
                        LastDot = nowDot.Clone();
                        control.EnableInputTool(false);
                    }
                }

                lbtnDown = true;
                // ModifierKeys is compared for equality, so only Ctrl on its own matches; the
                // press is then passed to the pick tool as a mouse-up.
                if (Control.ModifierKeys == Keys.Control)//为了移动操作器属性窗口可以坐标滑动
                {
                    pickTool.OnMouseUp(sender, e);
                }
            }
            return base.OnMouseDown(sender, e);
        }

        /// <summary>
        /// 处理鼠标释放事件
        /// </summary>
        /// <param name="sender"> 事件参数</param>
        /// <param name="e">鼠标按键及滚轮参数</param>
        /// <returns>如果执行返回1</returns>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // During frame selection the release completes the frame in the pick tool.
                if (framePickUp && pickTool != null)
                {
                    pickTool.OnMouseUp(sender, e);
                }
                if (moveTool != null)
                {
                    moveTool.onMouseUp(sender, e);
                }
                // A drag's changes are written and highlighted only if a move actually happened.
                if (needUpdate)
                {
                    UpdateModeToSfcls();
                    HightLightModes();
                }
            }
            // The preview, the drag flag and the dirty flag are cleared for every button, and
            // input is enabled again.
            if (grapics != null)
            {
                grapics.RemoveAll();
            }
            lbtnDown = false;
            needUpdate = false;
            control.EnableInputTool(true);
            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        ///  处理鼠标移动事件
        /// </summary>
        /// <param name="sender"> 事件参数</param>
        /// <param name="e">鼠标按键及滚轮参数</param>
        /// <returns>如果执行返回1</returns>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Cursor and labels are reset on every move and are set again below only when the
            // cursor is over the gizmo.
            this.control.Cursor = System.Windows.Forms.Cursors.Default;
            if (label3DMgr != null)
            {
                label3DMgr.RemoveLabelAll();
            }
            if (moveTool == null || !hasSurface)
            {
                //看见移动操作器，如果看不见移动操作器，不允许移动该图元
                return 0;
            }

            // pt starts at the gizmo position; onMouseMove returns the new position in pt and the
            // step in nowMove.
            Dot3D pt = new Dot3D(nowDot.X, nowDot.Y, nowDot.Z);
            Dot3D nowMove = new Dot3D(0, 0, 0);
            int move = 0;
            //捕捉在红色，绿色，蓝色箭头上时，鼠标移动返回值大于0，在模型上返回 -1 -2 -3
            move = moveTool.onMouseMove(sender, e, ref pt, ref nowMove);
            // CatchAxis keeps the latest result, so a double-click while over the gizmo is
            // ignored.
            CatchAxis = move;
            //按下鼠标左键之后
            if (lbtnDown)
            {
                //按下鼠标左键鼠标点击位置不在模型上
                if (moveType >= 0)
                {
                    //按下鼠标左键并且鼠标的点击位置在箭头上
                    if (move >= 1)
                    {
                        // The step is applied to the working geometries, and the gizmo position is
                        // taken from pt.
                        Update(editOperType == 1 || editOperType == 3, nowMove.X, nowMove.Y, nowMove.Z);
                        nowDot = pt.Clone();
                        //更新属性栏
                        if (xyzStatic != null)
                        {
                            string sztext = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000") + ", Z = " + nowDot.Z.ToString("0.000");
                            App.PluginContainer.SetStaticCaption(xyzStatic, sztext);
                        }
                    }
                }
            }
            else
            {
                //未按下鼠标左键时，返回负值则显示方向提示
                if (move <= -1)
                {
                    // While hovering, each code from -1 to -6 shows a label naming an axis or
                    // plane at the gizmo; any other negative code only changes the cursor.
                    this.control.Cursor = G3DCursors.CanMove;
                    //显示提示字符
                    switch (move)
                    {
                        case -1:
                            label3DMgr.AddLabelText("X 方向", nowDot, "宋体", 20, colValue, true);
                            break;
                        case -2:
                            label3DMgr.AddLabelText("Y 方向", nowDot, "宋体", 20, colValue, true);
                            break;
                        case -3:
                            label3DMgr.AddLabelText("Z 方向", nowDot, "宋体", 20, colValue, true);
                            break;
                        case -4:
                            label3DMgr.AddLabelText("XOY 方向", nowDot, "宋体", 20, colValue, true);
                            break;
                        case -5:
                            label3DMgr.AddLabelText("XOZ 方向", nowDot, "宋体", 20, colValue, true);
                            break;
                        case -6:
                            label3DMgr.AddLabelText("YOZ 方向", nowDot, "宋体", 20, colValue, true);
                            break;
                    }
                }
                else
                {
                    if (label3DMgr != null)
                    {
                        label3DMgr.RemoveLabelAll();
                    }
                }
            }
            return base.OnMouseMove(sender, e);
        }

        /// <summary>
        /// 处理键盘键按下事件
        /// </summary>
        /// <param name="sender"> 事件参数</param>
        /// <param name="e">键盘信息参数</param>
        /// <returns>如果执行返回1</returns>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // No key is handled on press; all shortcuts act on release.
            return base.OnKeyDown(sender, e);
        }

        /// <summary>
        /// 处理键盘键松开事件
        /// </summary>
        /// <param name="sender"> 事件参数</param>
        /// <param name="e">键盘信息参数</param>
        /// <returns>如果执行返回1</returns>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the control's active tool.
                control.SetActiveTool(null);
                return 0;
            }
            if (e.KeyCode == Keys.Tab)
            {
                // Tab drops the current selection.
                ReSetState();
                return 0;
            }
            if (e.KeyCode == Keys.X)//框选切换
            {
                // Frame selection needs an active edit layer to filter hits.
                if (activeLayer == null)
                {
                    MessageBox.Show("设置当前编辑图层！", "提示");
                    return 0;
                }
                // Toggling resets first, so a frame pick always starts from an empty selection;
                // the X case then continues to the base handler.
                ReSetState();
                framePickUp = !framePickUp;
                if (framePickUp)
                {
                    pickTool.StartPickUp(false);
                }
                else
                {
                    pickTool.StopPickUp();
                }
            }
            if (e.KeyCode == Keys.E)
            {
                // The dialog is created once and reused, placed at the scene control's top-left
                // corner on screen.
                if (moveDlg == null)
                {
                    if (nowDot == null)
                    {
                        // Without a gizmo position yet, the dialog starts at the origin.
                        nowDot = new Dot3D(0, 0, 0);
                    }
                    moveDlg = new MoveParam(nowDot.X, nowDot.Y, nowDot.Z);
                    moveDlg.FormClosed += new FormClosedEventHandler(moveDlg_FormClosed);
                    moveDlg.OnCancel += new MoveParam.EventHand(moveDlg_OnCancel);
                    moveDlg.OnOk += new MoveParam.EventHand(moveDlg_OnOk);
                    Form form = control.ParentForm;
                    if (form != null)
                    {
                        int height = form.Height;
                        Size size = control.Size;
                        moveDlg.StartPosition = FormStartPosition.Manual;
                        Point location = control.PointToScreen(new Point(0, 0));
                        moveDlg.Location = new Point(location.X, location.Y);
                    }
                }
                // Each E press refreshes the dialog with the current gizmo position before showing
                // it modelessly, owned by the main window.
                moveDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
                if (!moveDlg.Visible)
                {
                    moveDlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                }
            }
            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// Applies the dialog values. For each axis, a set absolute flag replaces the coordinate;
        /// otherwise the value is added to it. For example, gizmo X 10 and dialog X 3 give X 3 (dx
        /// -7) in absolute mode, or X 13 (dx 3) in relative mode. The gizmo moves, the delta goes
        /// through Update, and the result is written at once instead of on mouse up.
        /// </summary>
        void moveDlg_OnOk()
        {
            if (moveTool == null)
            {
                return;
            }
            // The old position is kept to derive the per-axis delta after nowDot is changed.
            Dot3D oldDot = new Dot3D(nowDot.X, nowDot.Y, nowDot.Z);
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
            moveTool.onMoveToPosition(nowDot);
            double dx, dy, dz;
             dx = nowDot.X - oldDot.X;
             dy = nowDot.Y - oldDot.Y;
             dz= nowDot.Z - oldDot.Z;
            // Only the move modes record a new history step here. Copy modes already recorded Add steps
            // for their copies when they were picked.
            if (editOperType == 0 || editOperType == 2)//若为移动图元，需新建操作
            {
                HistorySingle.Start("移动图元");
                foreach (ModelInfo Info in selInfos)
                {
                    HistorySingle.AppendOperData(editsfcls, Info.ModelID, OperationType.Update);

                }
                //获取当前要素类操作回退集合
                HistorySingle.End();
            }
            // dx, dy and dz are display-space values; Update divides them by scale.
            Update(editOperType == 1 || editOperType == 3, dx, dy, dz);
            // needUpdate is cleared here after the immediate write, so a later mouse up does not
            // write again.
            if (needUpdate)
            {
                UpdateModeToSfcls();
                needUpdate = false;
            }
            if (grapics != null)
            {
                grapics.RemoveAll();
            }
            HightLightModes();
        }

        /// <summary>
        /// Cancel releases the dialog, so the next E creates a new one.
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
        /// Closing the window releases it the same way as cancel.
        /// </summary>
        void moveDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (moveDlg != null)
            {
                moveDlg.Dispose();
                moveDlg = null;
            }

        }

        #endregion 消息相应
    }
}
