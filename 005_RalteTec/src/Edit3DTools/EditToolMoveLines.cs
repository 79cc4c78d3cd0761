/*
 * Lets the user pick line features in the 3D scene and then move them, or copy them and move the
 * copies, either by dragging an axis gizmo or by typing a target in a dialog. A pick comes from a
 * click, a Ctrl+click, a double-click, or a frame pick after pressing X, and lands in
 * pickTool_Picked. That method opens the hit layer's feature class, toggles the selection, places
 * the gizmo at the last hit and, in move mode, records the lines in the edit history before
 * anything changes. While the left button is down, mouse moves shift working copies held in
 * geoSelLines and draw them as a preview; mouse up writes them back and refreshes the highlight.
 * selInfos and infoPos run in parallel, and geoSelLines lines up with selInfos or addOids;
 * ReSetState, undo/redo and tree or document events clear this state so editing restarts from a
 * new pick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Edit3D;
using History = RalteTec.Edit3D.History;


namespace RalteTec.Edit3DTools
{
    /// <summary>
    /// 调整线要素位置的工具类
    /// </summary>
    public class EditToolMoveLines : RalteTec.Scene3D.BasTool
    {
        /// <summary>
        /// Scene control the tool draws on; the constructor returns early when it is null and
        /// leaves the rest of the setup undone.
        /// </summary>
        private RalteTec.Scene3D.SceneControl control = null;                          // 场景控件

        /// <summary>
        /// Gizmo position in world units: a local pick point multiplied component by component by
        /// scale, e.g. local (10, 5, 3) with scale (2, 2, 1) gives (20, 10, 3).
        /// </summary>
        private RalteTec.GeoObjects.Geometry.Dot3D nowDot = null;                  // 当前位置

        /// <summary>
        /// Set once a pick has produced a selection; gizmo dragging on mouse down and every key
        /// except Escape, Tab and X do nothing while it is false.
        /// </summary>
        private bool hasLine = false;

        /// <summary>
        /// Axis gizmo; ReSetState and undo/redo replace it with a new instance instead of resetting
        /// it, and hasInit tracks whether the current instance has been positioned with InitPos.
        /// </summary>
        private RalteTec.Geologic.Model.TraitModel.G3DEditMoveTool movePntObj = null;  // 移动工具

        private RalteTec.PluginEngine.IApplication App = null;

        private RalteTec.Scene3D.PickTool pickTool = null;

        private List<uint> entIndex = null;

        /// <summary>
        /// Layer scale used to convert between local and world units; starts at (1, 1, 1), is
        /// replaced from the model layer on each pick and by the scale-change event.
        /// </summary>
        private RalteTec.GeoObjects.Geometry.Dot3D scale = null;

        /// <summary>
        /// Axis code the gizmo returns on mouse down: 0 to 5 select the X, Y, Z, XY, XZ or YZ
        /// offset components in OnMouseMove, and -1 means no axis was hit.
        /// </summary>
        private int MoveType = -1;
        #region 对象
        private RalteTec.GeoObjects.Info.SurfaceInfo info = null;
        private RalteTec.GeoDataBase.SFeatureCls editSfcls = null;
        private RalteTec.Scene3D.G3DLayer editLayer = null;
        private RalteTec.Scene3D.Scene editScene = null;
        /// <summary>
        /// Local point the gizmo is placed from; after a pick it holds the last entry of infoPos.
        /// </summary>
        private RalteTec.GeoObjects.Geometry.Dot3D moveingCatchDot = null;
        /// <summary>
        /// Scratch model identity overwritten by each pick hit; after a successful pick it names
        /// the last accepted hit, whose geometry is loaded into varLine.
        /// </summary>
        private RalteTec.Scene3D.ModelInfo mdinfo = null;
        private RalteTec.GeoObjects.Geometry.GeoVarLine varLine = null;
        /// <summary>
        /// Point list of the line UpdateLine processed last; it is disposed before each
        /// replacement.
        /// </summary>
        private RalteTec.GeoObjects.Geometry.Dots3D lineDots = null;
        /// <summary>
        /// ID of the feature most recently appended by a copy.
        /// </summary>
        private int addOid = 0;
        /// <summary>
        /// 0 moves the selected lines, 1 copies them and moves the copies; set once from the
        /// constructor argument.
        /// </summary>
        private int editOperType = 0;                                          // 编辑操作类型
        #endregion

        private RalteTec.Scene3D.Label3DManager label3DMgr = null;
        private RalteTec.Scene3D.ModelInfo LastmdInfo = null;
        /// <summary>
        /// True once InitPos has run on the current gizmo; later picks move it with
        /// onMoveToPosition instead.
        /// </summary>
        private bool hasInit = false;      // 是否已经初始化

        /// <summary>
        /// Set on any mouse button down and cleared on mouse up; OnMouseMove applies drag offsets
        /// only while it is set.
        /// </summary>
        private bool lbtnDown = false;
        
        private RalteTec.PluginEngine.IStatic xyzStatic = null;

        private RalteTec.PluginEngine.IStatic operateStatic = null;

        /// <summary>
        /// Opaque green as an ARGB value, used for every 3D label this tool adds.
        /// </summary>
        private uint colValue = 0;
        private bool DealTop = false;
        /// <summary>
        /// Stored so RemoveEvent can detach the same delegate instance that was attached.
        /// </summary>
        private System.Windows.Forms.MouseEventHandler dbMouseHand = null;

        /// <summary>
        /// IDs passed to the highlight display: the selected lines in move mode, the copies in copy
        /// mode.
        /// </summary>
        private List<uint> oids = null;
        //树节点事件
        private G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableHandle TreeHand = null;
        /// <summary>
        /// These handler fields, set in AddEvent, hold the exact delegates attached to the static
        /// tree and document events so RemoveEvent can detach them; a static event that still holds
        /// a delegate keeps this tool reachable and still reacting.
        /// </summary>
        private G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle TreeHandVisible = null;
        private G3DMappingBase.XtraEditTreeControl.IDeleteLayerHandle TreeDelHand = null;
        private G3DMappingBase.EventContents.GMPOpenedHandle GMPOpen = null;
        private G3DMappingBase.EventContents.GMPClosedHandle GMPClose = null;
        private G3DMappingBase.XtraEditTreeControl.ICommandScaleHandle TreeScaleHand = null;

        /// <summary>
        /// Selected lines in pick order; infoPos keeps the matching local pick point at the same
        /// index, so the two are always added and removed together.
        /// </summary>
        private List<RalteTec.Scene3D.ModelInfo> selInfos = new List<RalteTec.Scene3D.ModelInfo>();

        private List<RalteTec.GeoObjects.Geometry.Dot3D> infoPos = new List<RalteTec.GeoObjects.Geometry.Dot3D>();

        /// <summary>
        /// Selected lines already copied in the current selection; CopyObjs skips them, so picking
        /// again does not duplicate a line.
        /// </summary>
        private List<RalteTec.Scene3D.ModelInfo> hasCopys = new List<RalteTec.Scene3D.ModelInfo>();

        /// <summary>
        /// Last value from the gizmo's onMouseMove; non-zero means the pointer is on or dragging an
        /// axis, and OnMouseDbClick then ignores the double-click.
        /// </summary>
        private int CatchAxis = 0;
        private MoveParam moveDlg = null;

        /// <summary>
        /// Active line layer, refreshed on every application state change; frame pick requires it
        /// and keeps only hits whose layer URL equals its URL.
        /// </summary>
        private RalteTec.Geologic.Map.GMSimpleLayer activeLayer = null;

        /// <summary>
        /// Frame pick mode, toggled by the X key and turned off after each completed pick.
        /// </summary>
        private bool framePickup = false;

        /// <summary>
        /// True only while OnMouseDbClick forwards the click to the pick tool; a pick made then
        /// replaces the selection and stops at the first accepted hit.
        /// </summary>
        private bool dbClick = false ;

        /// <summary>
        /// IDs of the copies made for the current selection; in copy mode index i matches
        /// geoSelLines index i, which UpdateLineToSfcls relies on.
        /// </summary>
        private List<uint> addOids = new List<uint>() ;

        /// <summary>
        /// Working geometries that drags move; this tool disposes each one when it is replaced or
        /// the list is cleared.
        /// </summary>
        private List<RalteTec.GeoObjects.Geometry.GeoVarLine> geoSelLines = new List<RalteTec.GeoObjects.Geometry.GeoVarLine>() ;

        /// <summary>
        /// Overlay that shows the dragged lines as a preview; it is emptied on every mouse up.
        /// </summary>
        private RalteTec.Scene3D.Graphics3D graphics = null;

        /// <summary>
        /// Set by UpdateLine so the next left mouse up knows the working lines changed and writes
        /// them back.
        /// </summary>
        private bool needUpdate = false;

        /// <summary>
        /// Line style for the preview model drawn during a drag.
        /// </summary>
        private RalteTec.GeoObjects.Info.LinInfo3D RedLInfo = null;

        /// <summary>
        /// Builds the tool for oper (0 move, 1 copy). Without an application or a scene control it
        /// returns early and the tool stays inert; otherwise it wires events, creates the pick
        /// tool, gizmo and label manager, makes itself the active tool and starts.
        /// </summary>
        public EditToolMoveLines(RalteTec.PluginEngine.IApplication app, int oper)
        {
            App = app;
            if (App == null)
                return;
            control = (RalteTec.Scene3D.SceneControl)G3DMappingBase.GMRunTime.GetMapControl(App, G3DMappingBase.CtrlType.GMW_SCENECTRL);
            if (control == null)
            {
                return;
            }
            // Start removes this handler before adding it again, so it ends up registered once.
            App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            activeLayer = G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(App, GeoObjects.GeomType.GeoLine);
            App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);
            this.App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);
            // Identity scale until a pick reads the real layer scale.
            scale = new RalteTec.GeoObjects.Geometry.Dot3D(1, 1, 1);
            graphics = control.CreateGraphics();
            RedLInfo = new GeoObjects.Info.LinInfo3D();
            RedLInfo.FillColor = 6;
            RedLInfo.LibID = 0;
            RedLInfo.Width = 1;
            RedLInfo.TransparentColor = 30;
            RedLInfo.TextureScale = 1f;
            
            //鼠标双击事件
            dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
            control.MouseDoubleClick += dbMouseHand;  

            // Pick results arrive in pickTool_Picked; a tolerance of 16 is set for hit testing.
            pickTool = new RalteTec.Scene3D.PickTool(control);
            pickTool.Picked += new RalteTec.Scene3D.PickTool.PickHandler(pickTool_Picked);
            pickTool.SetPickTolerance(16);
            framePickup = false;
           
            

            moveingCatchDot = new GeoObjects.Geometry.Dot3D();
            entIndex = new List<uint>();

            movePntObj = new Geologic.Model.TraitModel.G3DEditMoveTool(this.control);

            hasLine = false;

            // Must come before Start so that this instance is the control's active tool when
            // picking begins.
            this.control.SetActiveTool(this);

            info = new RalteTec.GeoObjects.Info.SurfaceInfo();
            info.FillColor = 3;
            info.TransparentColor = 0;

            control.Cursor = System.Windows.Forms.Cursors.Default;



            label3DMgr = new Scene3D.Label3DManager();
            label3DMgr.SetActiveView(control);

            // Alpha 255, red 0, green 255, blue 0, stored as the unsigned ARGB value the label
            // calls take.
            Color c = Color.FromArgb(255, 0, 255, 0);
            colValue = (uint)c.ToArgb();
            // Start calls pickTool.Start, so it has to run after the pick tool is created above.
            this.Start();
            addOid = 0;               
            this.editOperType = oper;  
            InitOper();
            control.Cursor = Cursors.Default;
            History.HistorySingle.Initialize(control);
            // Start has already added this handler; removing it before adding it again leaves a
            // single registration.
            History.HistorySingle.AfterRedoUndoEvent -= new GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            History.HistorySingle.AfterRedoUndoEvent += new GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            AddEvent();
        }

        /// <summary>
        /// Detaches the double-click handler and everything AddEvent attached, nulling each field
        /// so a second call does nothing.
        /// </summary>
        private void RemoveEvent()
        {
            if (dbMouseHand != null)
            {
                this.control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }
            if (this.TreeHand != null)
            {
                G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableEvent -= TreeHand;
                TreeHand = null;
            }
            if (this.TreeHandVisible != null)
            {
                G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent -= TreeHandVisible;
                TreeHandVisible = null;
            }
            if (this.TreeDelHand != null)
            {
                G3DMappingBase.XtraEditTreeControl.IDeleteLayerEvent -= TreeDelHand;
                TreeDelHand = null;
            }
            if (this.GMPOpen != null)
            {
                G3DMappingBase.EventContents.GMPOpenedEvent -= GMPOpen;
                GMPOpen = null;
            }
            if (this.GMPClose != null)
            {
                G3DMappingBase.EventContents.GMPClosedEvent -= GMPClose;
                GMPClose = null;
            }
            if (this.TreeScaleHand != null)
            {
                G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent -= TreeScaleHand;
                TreeScaleHand = null;
            }
        }
        /// <summary>
        /// Attaches handlers for hiding, showing, deleting and rescaling tree layers and for
        /// documents opening and closing, keeping each delegate for RemoveEvent.
        /// </summary>
        private void AddEvent()
        {
            TreeHand = new XtraEditTreeControl.ICommandUnvisiableHandle(XtraEditTreeControl_ICommandUnvisiableEvent);
            XtraEditTreeControl.ICommandUnvisiableEvent += TreeHand;
            TreeHandVisible = new XtraEditTreeControl.ICommandVisiableHandle(XtraEditTreeControl_ICommandVisiableEvent);
            XtraEditTreeControl.ICommandVisiableEvent += TreeHandVisible;
            TreeDelHand = new XtraEditTreeControl.IDeleteLayerHandle(XtraEditTreeControl_IDeleteLayerEvent);
            XtraEditTreeControl.IDeleteLayerEvent += TreeDelHand;
            GMPOpen = new G3DMappingBase.EventContents.GMPOpenedHandle(EventContents_GMPOpenedEvent);
            G3DMappingBase.EventContents.GMPOpenedEvent += GMPOpen;
            GMPClose = new G3DMappingBase.EventContents.GMPClosedHandle(EventContents_GMPClosedEvent);
            G3DMappingBase.EventContents.GMPClosedEvent += GMPClose;
            TreeScaleHand = new XtraEditTreeControl.ICommandScaleHandle(XtraEditTreeControl_ICommandChangeScaleEvent);
            XtraEditTreeControl.ICommandChangeScaleEvent += TreeScaleHand;
        }

        /// <summary>
        /// Reacts when a layer's scale changes. Both URLs are lowercased and "/fds/" is mapped to
        /// "/ds/" so that the two path forms name the same layer. Only the first matching layer is
        /// handled.
        /// </summary>
        private void XtraEditTreeControl_ICommandChangeScaleEvent(List<Geologic.Map.GMLayer> layers, RalteTec.GeoObjects.Geometry.Dot3D scale0)
        {
            if (layers == null)
                return;
            if (editSfcls == null)
                return;
            string st = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                    continue;
                if (layers[i].m_layerURL == null)
                    continue;
                if (st.Contains("/fds/"))
                {
                    st = st.Replace("/fds/", "/ds/");
                }
                string lt = layers[i].m_layerURL.ToLower();
                if (lt.Contains("/fds/"))
                {
                    lt = lt.Replace("/fds/", "/ds/");
                }
                if (string.Compare(st, lt, true) == 0)
                {
                    if (this.movePntObj != null && hasInit && nowDot != null)
                    {
                        // Rescales by new over old scale, e.g. X 20 with scale.X going from 2 to 4
                        // becomes 40; this needs the old scale, so scale is replaced only
                        // afterwards.
                        nowDot.X *= scale0.X / scale.X;
                        nowDot.Y *= scale0.Y / scale.Y;
                        nowDot.Z *= scale0.Z / scale.Z;
                        movePntObj.onMoveToPosition(nowDot);
                    }
                    // Highlighting is restarted so the display follows the rescaled layer.
                    if (oids != null && oids.Count > 0 && editLayer != null)
                    {
                        int g3dIndex = editLayer.GetLayerRenderIndex();
                        control.StopCustomDisplay();
                        control.StartCustomDisplay(editScene, (uint)g3dIndex, oids.ToArray(),
                          RalteTec.Scene3D.CustomDisplayType.CustomDisplayType_ScenHigh);
                    }
                    // Keeps a clone, not the caller's object, as the scale used for later
                    // conversions.
                    scale = scale0.Clone();
                    return;
                }
            }
        }
        /// <summary>
        /// Keeps activeLayer current so frame pick filters by the layer that is active now.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            activeLayer = G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(App, GeoObjects.GeomType.GeoLine);
        }
        /// <summary>
        /// Closing a document drops the selection and releases the feature class.
        /// </summary>
        void EventContents_GMPClosedEvent(object obj)
        {
            this.ReSetState();
        }
        /// <summary>
        /// Opening a document drops any selection made in the previous one.
        /// </summary>
        void EventContents_GMPOpenedEvent(object obj)
        {
            this.ReSetState();
        }

        /// <summary>
        /// Resets the tool when the deleted layer is the one being edited, matching URLs the same
        /// way as the scale-change handler.
        /// </summary>
        void XtraEditTreeControl_IDeleteLayerEvent(string url)
        {
            if (url == null)
                return;
            if (editSfcls == null)
                return;
            string st = editSfcls.URL.ToLower();
            if (st.Contains("/fds/"))
            {
                st = st.Replace("/fds/", "/ds/");
            }
            string lt = url.ToLower();
            if (lt.Contains("/fds/"))
            {
                lt = lt.Replace("/fds/", "/ds/");
            }
            if (string.Compare(st, lt, true) == 0)
            {
                this.ReSetState();
            }
        }
        /// <summary>
        /// When the edited layer is shown again in the tree, shows the gizmo and restores the
        /// highlight; the loop stops at the first match.
        /// </summary>
        void XtraEditTreeControl_ICommandVisiableEvent(List<Geologic.Map.GMLayer> layers)
        {
            if (layers == null)
                return;
            if (editSfcls == null)
                return;
            string st = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                    continue;
                if (layers[i].m_layerURL == null)
                    continue;
                if (st.Contains("/fds/"))
                {
                    st = st.Replace("/fds/", "/ds/");
                }
                string lt = layers[i].m_layerURL.ToLower();
                if (lt.Contains("/fds/"))
                {
                    lt = lt.Replace("/fds/", "/ds/");
                }
                if (string.Compare(st, lt, true) == 0)
                {
                    SetVisible(true);
                    break;
                }
            }
        }

        /// <summary>
        /// When the edited layer is hidden in the tree, hides the gizmo; the highlight is left as
        /// it is.
        /// </summary>
        void XtraEditTreeControl_ICommandUnvisiableEvent(List<Geologic.Map.GMLayer> layers)
        {
            if (layers == null)
                return;
            if (editSfcls == null)
                return;
            string st = editSfcls.URL.ToLower();
            for (int i = 0; i < layers.Count; i++)
            {
                if (layers[i] == null)
                    continue;
                if (layers[i].m_layerURL == null)
                    continue;
                if (st.Contains("/fds/"))
                {
                    st = st.Replace("/fds/", "/ds/");
                }
                string lt = layers[i].m_layerURL.ToLower();
                if (lt.Contains("/fds/"))
                {
                    lt = lt.Replace("/fds/", "/ds/");
                }
                if (string.Compare(st, lt, true) == 0)
                {
                    SetVisible(false);
                    break;
                }
            }
        }
        /// <summary>
        /// Writes the caption for move (0) or copy (1) to the operation status entry when that
        /// entry exists.
        /// </summary>
        private void InitOper()
        {
            string st = "";
            if (editOperType == 0)
            {
                if (operateStatic != null)
                {
                    st = "移动线，E/e键调用设置框";
                    if (DealTop)
                    {
                        st += "，处理端点联动功能开启(T/t键开启或关闭)";
                    }
                    else
                    {
                        st += "，处理端点联动功能关闭(T/t键开启或关闭)";
                    }
                    st = "移动线";
                    App.PluginContainer.SetStaticCaption(operateStatic, st);
                }
            }
            if (editOperType == 1)
            {
                if (operateStatic != null)
                {
                    st = "复制线，E/e键调用设置框";
                    st = "复制线";
                    App.PluginContainer.SetStaticCaption(operateStatic, st);
                }

            }
        }
        /// <summary>
        /// After an undo or redo the gizmo is replaced and the selection, copies and highlight IDs
        /// are cleared, so the next edit starts from a new pick rather than from IDs the history
        /// has just changed.
        /// </summary>
        void HistorySingle_AfterRedoUndoEvent(object sender, GeoMap.HistoryEventArgs e)
        {
            if (movePntObj != null)
            {
                movePntObj.Dispose();
                movePntObj = null;
                movePntObj = new Geologic.Model.TraitModel.G3DEditMoveTool(this.control);
                hasInit = false;
                hasLine = false;
                CatchAxis = 0;
            }
            // Resets the stored model identity to all zeros.
            if (LastmdInfo != null)
            {
                LastmdInfo.LayerIndex = 0;
                LastmdInfo.ModelID = 0;
                LastmdInfo.SddEntity = 0;
            }
            if (oids != null)
                oids.Clear();
            if (infoPos != null)
                infoPos.Clear();
            if (selInfos != null)
                selInfos.Clear();
            if (hasCopys != null)
                hasCopys.Clear();
            if (addOids != null)
                addOids.Clear();
        }
        /// <summary>
        /// Stops the tool when the application closes, which releases events, graphics and the
        /// feature class.
        /// </summary>
        void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            Stop();
        }

        /// <summary>
        /// 查找模型是否已经被选中
        /// </summary>
        /// <param name="sels">已选中模型集合</param>
        /// <param name="info">当前选中模型</param>
        /// <returns></returns>
        private int isSel(List<RalteTec.Scene3D.ModelInfo> sels, RalteTec.Scene3D.ModelInfo info)
        {
            // Matches on layer index, model ID and scene entity together; returns the first
            // matching index, or -1 when nothing matches or either argument is null.
            if (sels == null || info == null)
                return -1;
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
        /// 添加历史
        /// </summary>
        /// <param name="sles"></param>
        private void addHistoty(List<RalteTec.Scene3D.ModelInfo> sles)
        {
            if (sles == null)
                return;
            History.HistorySingle.Start("移动线");
            for (int i = 0; i < sles.Count; i++)
            {
                mdinfo = new Scene3D.ModelInfo();
                mdinfo.LayerIndex = sles[i].LayerIndex;
                mdinfo.ModelID = sles[i].ModelID;
                mdinfo.SddEntity = sles[i].SddEntity;
                editScene = control.GetScene(mdinfo.SddEntity);
                if (editScene == null)
                {
                    continue;
                }
                RalteTec.Scene3D.G3DLayer layer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
                if (layer.GeometryType != GeoObjects.GeomType.GeoLine)
                {
                    continue;
                }
                RalteTec.GeoDataBase.SFeatureCls editsf = (layer.GetData() as RalteTec.GeoDataBase.SFeatureCls);
                if (editsf == null)
                {
                    continue;
                }
                History.HistorySingle.AppendOperData(editsf, selInfos[i].ModelID, GeoMap.OperationType.Modify);
                this.oids.Add(selInfos[i].ModelID);
                GeoObjects.Geometry.GeoVarLine gvl = editsf.GetGeometry(selInfos[i].ModelID) as RalteTec.GeoObjects.Geometry.GeoVarLine;
                geoSelLines.Add(gvl);
            }
            History.HistorySingle.End();
        }
        /// <summary>
        /// 拾取事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pickTool_Picked(object sender, Scene3D.Pick3DEventArgs e)
        {
            // Returns with no change unless the pick succeeded, the gizmo exists and at least one
            // entity was hit.
            if (!e.IsSuccess)
                return;
            if (movePntObj == null)
                return;
            if (e.Sel3DSet.Num < 1)
                return;
            RalteTec.Scene3D.ModelLayer modellayer = null;
            bool isPos = false;
            RalteTec.GeoObjects.Geometry.Dot3D cDot = null;
            RalteTec.Scene3D.ModelInfo hitInfo = null;
            RalteTec.Scene3D.Scene hitScene = null;
            // Each hit is kept only if its scene and layer resolve, the layer holds lines and,
            // during frame pick, the layer URL equals the active layer's. A kept hit toggles: a
            // new model is added to selInfos with its local pick point, and an already selected
            // one is removed.
            for (int i = 0; i < e.Sel3DSet.Num; i++)
            {
                mdinfo = new RalteTec.Scene3D.ModelInfo();
                mdinfo.LayerIndex = e.Sel3DSet[i].Info.LayerIndex;
                mdinfo.ModelID = e.Sel3DSet[i].Info.ModelID;
                mdinfo.SddEntity = e.Sel3DSet[i].Info.SddEntity;
                cDot = e.Sel3DSet[i].WorldPos;
                editScene = control.GetScene(mdinfo.SddEntity);
                if (editScene == null)
                {
                    continue;
                }
                RalteTec.Scene3D.G3DLayer layer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
                if (layer == null)
                {
                    continue;
                }
                if (layer.GeometryType != GeoObjects.GeomType.GeoLine)
                {
                    continue;
                }
                if (framePickup && activeLayer != null && activeLayer.m_g3dLayer != null)
                {
                    if (layer.URL != activeLayer.m_g3dLayer.URL)
                    {
                        continue;
                    }
                }
                isPos = true;
                editLayer = layer;
                hitInfo = mdinfo;
                hitScene = editScene;
                RalteTec.GeoObjects.Geometry.Dot3D inDot = e.Sel3DSet[i].LocalPos.Clone();
                int rt = isSel(selInfos, mdinfo);
                if (rt <= -1)
                {
                    // A double-click starts a fresh selection: earlier picks, copies and highlight
                    // IDs are forgotten before the new hit is added.
                    if (dbClick)
                    {
                        if (selInfos.Count >= 1)
                        {
                            selInfos.Clear();
                            infoPos.Clear();
                            addOids.Clear();
                            oids.Clear();
                            hasCopys.Clear();
                        }
                    }
                    selInfos.Add(mdinfo);
                    infoPos.Add(inDot);
                    moveingCatchDot = e.Sel3DSet[i].LocalPos.Clone();
                }
                else
                {
                    selInfos.RemoveAt(rt);
                    infoPos.RemoveAt(rt);
                }
                // A double-click selects one line only, the first hit that is kept.
                if (dbClick)
                {
                    break;
                }

            }
            // The loop overwrote mdinfo and editScene for every hit, rejected ones included, so
            // they are set back to the last kept hit.
            if (isPos)
            {
                mdinfo = hitInfo;
                editScene = hitScene;
            }
            // With no kept hit, a label is shown at the last hit point and the whole selection is
            // dropped.
            if (editLayer == null || !isPos)
            {
                if (label3DMgr != null && cDot != null)
                {
                    this.label3DMgr.AddLabelText("非当前编辑图层的模型！", cDot, "宋体", 20f, colValue, true, 1E+20, 1E-20, Scene3D.ElevationType.ElevationType_RelativeToGround, "");
                }
                this.ReSetState();
                return;
            }
            // Only a model layer supplies the scale that the local-to-world conversion below
            // needs.
            modellayer = editLayer as RalteTec.Scene3D.ModelLayer;
            if (modellayer == null)
            {
                if (label3DMgr != null && cDot != null)
                {
                    this.label3DMgr.AddLabelText("非当前编辑图层的模型！", cDot, "宋体", 20f, colValue, true, 1E+20, 1E-20, Scene3D.ElevationType.ElevationType_RelativeToGround, "");
                }
                this.ReSetState();
                return;
            }
            scale = modellayer.GetScale();
            // selInfos can be empty here when the hit toggled off the only selected line.
            if (selInfos.Count <= 0 || modellayer == null)
            {
                if (label3DMgr != null && cDot != null)
                {
                    this.label3DMgr.AddLabelText("非当前编辑图层的模型！", cDot, "宋体", 20f, colValue, true, 1E+20, 1E-20, Scene3D.ElevationType.ElevationType_RelativeToGround, "");
                }
                this.ReSetState();
                return;
            }
            // The gizmo goes to the most recently added pick point still in the selection.
            if (infoPos.Count > 0)
            {
                moveingCatchDot = infoPos[infoPos.Count - 1];
            }
            #region 先获得归属数据源
            // A feature class left from an earlier pick is closed and disposed, and a fresh one is
            // opened from the hit layer's URL, so all edits go to that layer's data.
            if (editSfcls != null)
            {
                if (editSfcls.HasOpen())
                {
                    editSfcls.Close();
                    editSfcls.Dispose();
                    editSfcls = null;
                }
            }
            if (editSfcls != null)
            {
                editSfcls.Close();
                editSfcls.Dispose();
                editSfcls = null;
            }
            editSfcls = new RalteTec.GeoDataBase.SFeatureCls();
            if (!editSfcls.Open(editLayer.URL))
            {
                return;
            }
            // The last kept hit must be a line geometry; otherwise the pick ends and the feature
            // class is released.
            varLine = editSfcls.GetGeometry(mdinfo.ModelID) as RalteTec.GeoObjects.Geometry.GeoVarLine;
            if (varLine == null)
            {
                editSfcls.Close();
                editSfcls.Dispose();
                editSfcls = null;
                return;
            }
            #endregion
            //设置移动对象和当前位置
            nowDot = moveingCatchDot.Clone();
            // Local to world, e.g. local X 10 with scale.X 2 gives nowDot.X 20.
            nowDot.X *= scale.X;
            nowDot.Y *= scale.Y;
            nowDot.Z *= scale.Z;
            if (movePntObj == null)
            {
                editSfcls.Close();
                editSfcls.Dispose();
                editSfcls = null;
                return;
            }
            // The first pick positions the gizmo; later picks move the existing gizmo.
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

            // oids and geoSelLines are rebuilt for the whole current selection; the previous
            // working geometries are disposed first.
            oids = new List<uint>();//渲染
            for (int i = 0; i < geoSelLines.Count; i++)
            {
                geoSelLines[i].Dispose();
                geoSelLines[i] = null;
            }
            geoSelLines.Clear();
            // In move mode each selected line is recorded as a Modify in one history step before
            // any drag changes it, and its current geometry becomes the working copy.
            if (editOperType == 0)
            {
                History.HistorySingle.Start("移动线");
                foreach (RalteTec.Scene3D.ModelInfo info in selInfos)
                {
                    History.HistorySingle.AppendOperData(editSfcls, info.ModelID, GeoMap.OperationType.Modify);
                    oids.Add(info.ModelID);
                    RalteTec.GeoObjects.Geometry.GeoVarLine gvl = editSfcls.GetGeometry(info.ModelID) as RalteTec.GeoObjects.Geometry.GeoVarLine;
                    geoSelLines.Add(gvl);
                }
                History.HistorySingle.End();
            }
            else
            {
                //复制
                CopyObjs();
                // In copy mode the copies, not the originals, become the working geometries and
                // the highlighted IDs.
                foreach (int val in addOids)
                {
                    RalteTec.GeoObjects.Geometry.GeoVarLine gvl = editSfcls.GetGeometry(val) as RalteTec.GeoObjects.Geometry.GeoVarLine;
                    geoSelLines.Add(gvl);
                    oids.Add((uint)val);
                }
            }
            // Highlights oids and then starts a second highlight for the selected originals; in
            // move mode both lists hold the same IDs.
            int layerIndex = editLayer.GetLayerRenderIndex();
            if (layerIndex >= 0)
            {
                control.StopCustomDisplay();
                control.StartCustomDisplay(editScene, (uint)layerIndex, oids.ToArray(),
                   RalteTec.Scene3D.CustomDisplayType.CustomDisplayType_ScenHigh);
                List<uint> ids = new List<uint>();
                for (int i = 0; i < selInfos.Count; i++)
                {
                    ids.Add(selInfos[i].ModelID);
                }
                control.StartCustomDisplay(editScene, (uint)layerIndex, ids.ToArray(),
                   RalteTec.Scene3D.CustomDisplayType.CustomDisplayType_ScenHigh);

            }
            // Shows the gizmo position with three decimals.
            if (xyzStatic != null)
            {
                string st = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000")
                    + ", Z = " + nowDot.Z.ToString("0.000");
                App.PluginContainer.SetStaticCaption(xyzStatic, st);
            }
            // Frame pick lasts for one pick only; the mode ends here.
            this.framePickup = false;
            this.pickTool.StopPickUp();
        }
        /// <summary>
        /// Compares each axis with a strict tolerance, so with esp 1E-3 a difference of exactly
        /// 0.001 on any axis is not a match; a null argument returns true.
        /// </summary>
        public static bool isSameDot(RalteTec.GeoObjects.Geometry.Dot3D dot1, RalteTec.GeoObjects.Geometry.Dot3D dot2, double esp = 1E-3)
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
        /// Returns the index of the first point in pool within 1 unit of dot on every axis, or -1.
        /// </summary>
        private int FindDot(RalteTec.GeoObjects.Geometry.Dots3D pool, RalteTec.GeoObjects.Geometry.Dot3D dot)
        {
            int rt = -1;
            for (int i = 0; i < pool.Count; i++)
            {
                if (isSameDot(pool.GetItem(i), dot, 1))
                {
                    return i;
                }
            }
            return rt;
        }
        /// <summary>
        /// 平移线
        /// </summary>
        /// <param name="line"></param>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        /// <param name="dz"></param>
        private void MoveLine(ref RalteTec.GeoObjects.Geometry.Dots3D line, double dx = 0,
            double dy = 0, double dz = 0)
        {
            // Builds a new point list with every point shifted by (dx, dy, dz) and hands it back
            // through ref after clearing the caller's list; the offsets are in the line's local
            // units.
            if (line == null)
                return;
            RalteTec.GeoObjects.Geometry.Dot3D dot = new RalteTec.GeoObjects.Geometry.Dot3D();
            RalteTec.GeoObjects.Geometry.Dots3D temp = new GeoObjects.Geometry.Dots3D();
            for (int i = 0; i < line.Count; i++)
            {
                dot = line.GetItem(i);
                dot.X += dx;
                dot.Y += dy;
                dot.Z += dz;
                temp.Append(dot);
            }
            line.Clear();
            line = temp.Clone();
        }
        /// <summary>
        /// 复制线操作
        /// </summary>
        private void CopyObj()
        {
            // Appends lineDots as a new line that takes the attributes and info of the model named
            // by mdinfo, adds it to the scene and records the new ID as one New history step.
            if (lineDots == null || editSfcls == null || mdinfo == null || editScene == null || editLayer == null)
                return;
            int g3dIndex = -1;
            RalteTec.GeoObjects.Geometry.GeoVarLine geoVarLine = new RalteTec.GeoObjects.Geometry.GeoVarLine(lineDots);
            addOid = (int)editSfcls.Append(geoVarLine, editSfcls.GetAtt(mdinfo.ModelID),
                editSfcls.GetInfo(mdinfo.ModelID));
            g3dIndex = editLayer.GetLayerRenderIndex();
            control.UpdateScene(editScene, g3dIndex, (uint)addOid,
                  RalteTec.Scene3D.ModelOperType.MODEL_OPER_ADD);
            History.HistorySingle.Start("复制线");
            History.HistorySingle.AppendOperData(editSfcls, addOid, GeoMap.OperationType.New);
            History.HistorySingle.End();

        }
        /// <summary>
        /// 复制线操作
        /// </summary>
        private void CopyObjs()
        {
            // Copies each selected line that has not been copied yet, with the same geometry,
            // attributes and info, adds it to the scene, and records all new IDs as one New
            // history step.
            if (editSfcls == null || editScene == null || editLayer == null)
                return;
            int g3dIndex = editLayer.GetLayerRenderIndex();
            // Copies from earlier calls are already in the history, so only entries from this
            // index on are recorded below.
            int firstNew = addOids.Count;
            foreach (RalteTec.Scene3D.ModelInfo info in selInfos)
            {
                // A line copied by an earlier pick in the same selection is not copied again.
                if (isSel(hasCopys, info) >= 0)
                {
                    continue;
                }
                // The copy is appended at the original's position; dragging then moves it away.
                varLine = editSfcls.GetGeometry(info.ModelID) as RalteTec.GeoObjects.Geometry.GeoVarLine;
                addOid = (int)editSfcls.Append(varLine, editSfcls.GetAtt(info.ModelID),
                    editSfcls.GetInfo(info.ModelID));
                if (addOid >= 1)
                {
                    addOids.Add((uint)addOid);
                }
                control.UpdateScene(editScene, g3dIndex, (uint)addOid,
                      RalteTec.Scene3D.ModelOperType.MODEL_OPER_ADD);
                hasCopys.Add(info);
            }

            History.HistorySingle.Start("复制线");
            for (int k = firstNew; k < addOids.Count; k++)
            {
                History.HistorySingle.AppendOperData(editSfcls, (int)addOids[k], GeoMap.OperationType.New);
            }
            History.HistorySingle.End();

        }

        /// <summary>
        /// Clears the preview overlay without deleting it.
        /// </summary>
        private void RemoveGraphicsMode()
        {
            if (graphics != null)
                graphics.RemoveAll();
        }
        private void HightModeScene()
        {

            // Restarts the highlight after an edit: the selected lines in move mode, the copies in
            // copy mode.
            if (editLayer != null && editScene != null)
            {
                if (editOperType == 0 && oids != null)
                {
                    int g3dIndex = editLayer.GetLayerRenderIndex();
                    control.StopCustomDisplay();
                    control.StartCustomDisplay(editScene, (uint)g3dIndex, oids.ToArray(),
                      RalteTec.Scene3D.CustomDisplayType.CustomDisplayType_ScenHigh);

                }
                if (editOperType == 1 && addOids != null)
                {
                    int g3dIndex = editLayer.GetLayerRenderIndex();
                    control.StopCustomDisplay();
                    control.StartCustomDisplay(editScene, (uint)g3dIndex, addOids.ToArray(),
                      RalteTec.Scene3D.CustomDisplayType.CustomDisplayType_ScenHigh);
                }
            }
        }
        /// <summary>
        /// Shifts every working geometry by a world offset converted to local units, e.g. a drag of
        /// 4 along X with scale.X 2 moves each point by 2. Each line is replaced in geoSelLines,
        /// and all are drawn as one preview model with RedLInfo and the layer scale. Nothing
        /// reaches the feature class here; needUpdate leaves that to OnMouseUp.
        /// </summary>
        private void UpdateLine(bool clone = false, double x = 0, double y = 0, double z = 0)
        {
            if (editSfcls == null || editScene == null || selInfos == null || editLayer == null || geoSelLines == null)
                return;
            int g3dIndex = editLayer.GetLayerRenderIndex();
            int editnum = geoSelLines.Count;
            RalteTec.GeoObjects.Geometry.GeoLines glins = new GeoObjects.Geometry.GeoLines();
            for (int i = 0; i < editnum; i++)
            {
                varLine = geoSelLines[i];
                if (varLine == null)
                {
                    continue;
                }
                if (lineDots != null)
                {
                    lineDots.Dispose();
                }
                lineDots = varLine.Get3Dots();
                MoveLine(ref lineDots, x / scale.X, y / scale.Y, z / scale.Z);
                varLine = new GeoObjects.Geometry.GeoVarLine(lineDots);
                geoSelLines[i].Dispose();
                geoSelLines[i] = varLine;
                glins.Append(varLine);
            }
            // The overlay is created again if it was deleted, otherwise emptied so only the latest
            // preview shows.
            if (graphics == null)
            {
                graphics = control.CreateGraphics();
            }
            else
            {
                graphics.RemoveAll();
            }
            RalteTec.Scene3D.Model md = new RalteTec.Scene3D.Model();
            md = md.FromGeometry(glins);
            md.SetLine3DInfo(RedLInfo);
            uint index = graphics.Append(md);
            graphics.SetScale(index,scale);
            needUpdate = true;
            md.Dispose();
            // Pick points follow the lines only when there are two or more; a single pick point is
            // left where it was.
            if (infoPos != null)
            {
                if (infoPos.Count >= 2)
                {
                    for (int i = 0; i < infoPos.Count; i++)
                    {
                        infoPos[i].X += x / scale.X;
                        infoPos[i].Y += y / scale.Y;
                        infoPos[i].Z += z / scale.Z;
                    }
                }
            }

        }

        /// <summary>
        /// Writes the working geometries back by index, keeping each feature's attributes and info,
        /// and tells the scene each model changed. Nothing is written unless selInfos and
        /// geoSelLines have the same count; in copy mode addOids must match too, since index i
        /// supplies the copy's ID.
        /// </summary>
        private void UpdateLineToSfcls()
        {
            if (editSfcls == null || geoSelLines == null || editScene == null)
                return;
            int editnum = geoSelLines.Count;
            int g3dIndex = editLayer.GetLayerRenderIndex();
            uint editoid = 0;
            if (selInfos.Count == editnum)
            {
                for (int i = 0; i < editnum; i++)
                {
                    varLine = geoSelLines[i];
                    if (varLine == null)
                    {
                        continue;
                    }
                    if (editOperType == 0)
                    {
                        editoid = selInfos[i].ModelID;
                        editSfcls.Update(editoid, varLine, editSfcls.GetAtt(editoid), editSfcls.GetInfo(editoid));
                    }
                    else
                    {
                        if (addOids.Count != editnum)
                        {
                            continue;
                        }
                        editoid = addOids[i];
                        editSfcls.Update(editoid, varLine, editSfcls.GetAtt(editoid), editSfcls.GetInfo(editoid));
                    }

                    control.UpdateScene(editScene, g3dIndex, editoid,
                       RalteTec.Scene3D.ModelOperType.MODEL_OPER_MODIFY);
                }
            }
        }

        /// <summary>
        /// Looks in scene 0 for the layer whose lowercased URL equals the lowercased url, sets its
        /// scale when it is a model layer and asks the scene to reload that layer's data; nothing
        /// happens when no layer matches.
        /// </summary>
        private void SetScale(string url, RalteTec.GeoObjects.Geometry.Dot3D scale0)
        {
            RalteTec.Scene3D.Scene scene = control.GetScene(0);
            int key = -1;
            if (scene != null)
            {
                long layerCount = scene.LayerCount;
                RalteTec.Scene3D.G3DLayer layer = null;
                string curLayr;
                string strLayURL = url.ToLower();
                bool isLay = false;
                for (int i = 0; i < layerCount; i++)
                {
                    layer = scene.GetLayer(i);
                    if (layer == null)
                    {
                        continue;
                    }
                    curLayr = layer.URL.ToLower();
                    if (string.Compare(curLayr, strLayURL) == 0)
                    {
                        isLay = true;
                        key = layer.GetLayerRenderIndex();
                        break;
                    }
                }
                if (isLay)
                {
                    RalteTec.Scene3D.ModelLayer modelLayer = layer as RalteTec.Scene3D.ModelLayer;
                    if (modelLayer != null)
                    {
                        modelLayer.SetScale(scale0);
                    }
                    control.UpdateScene(scene, key, RalteTec.Scene3D.LayerOperType.GL_UPDATEDATA);
                }
            }
        }

        /// <summary>
        /// Sends the control's double-click to the tool's own double-click handling.
        /// </summary>
        void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 启动工具
        /// </summary>
        public override void Start()
        {
            // Each handler is removed before it is added, so calling Start after the constructor,
            // or more than once, leaves one registration per handler.
            App.StateManager.StateChangedEvent -= new StateChangedHandler(StateManager_StateChangedEvent);
            App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);
            App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);
            History.HistorySingle.AfterRedoUndoEvent -= new GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            History.HistorySingle.AfterRedoUndoEvent += new GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            this.pickTool.Start();
            base.Start();
        }

        /// <summary>
        /// 停止工具
        /// </summary>
        public override void Stop()
        {
            // Undoes what the constructor and Start set up: closes the dialog, detaches events,
            // ends the highlight, deletes the preview, disposes the gizmo and feature class and
            // resets both status captions. movePntObj is left null, and pickTool_Picked returns at
            // once while it is.
            string st = "";
            if (moveDlg != null)
            {
                moveDlg.Dispose();
                moveDlg = null;
            }
            RemoveEvent();
            if (App != null)
            {
                App.StateManager.StateChangedEvent -= new StateChangedHandler(StateManager_StateChangedEvent);
                App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);
            }
            History.HistorySingle.AfterRedoUndoEvent -= new GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
            if (control != null)
            {
                control.StopCustomDisplay();
                if (graphics != null)
                {
                    graphics.RemoveAll();
                    control.DeleteGraphics(graphics);
                    graphics = null;
                }
            }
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
            if (operateStatic != null)
            {
                st = "无操作";
                App.PluginContainer.SetStaticCaption(operateStatic, st);
            }
            if (xyzStatic != null)
            {
                st = "坐标:";
                App.PluginContainer.SetStaticCaption(xyzStatic, st);
            }
            this.pickTool.Stop();
            pickTool.StopPickUp();
            base.Stop();
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Labels are cleared on every move, so a hover label shows only the axis under the
            // pointer now.
            control.Cursor = Cursors.Default;
            if (label3DMgr != null)
            {
                label3DMgr.RemoveLabelAll();
            }
            if (movePntObj == null)
            {
                return 0;
            }
            // Before the first pick there is no gizmo position to work from.
            if (!hasInit)
            {
                return 0;
            }
            // rtDot starts at the current gizmo position; the gizmo writes back the new position
            // and the offset to apply.
            RalteTec.GeoObjects.Geometry.Dot3D rtDot = new RalteTec.GeoObjects.Geometry.Dot3D(nowDot.X, nowDot.Y, nowDot.Z);
            RalteTec.GeoObjects.Geometry.Dot3D offsetDot = new RalteTec.GeoObjects.Geometry.Dot3D(0, 0, 0);
            int ingNum = 0;
            // A positive value is treated as an axis being dragged and a negative one as an axis
            // being hovered; CatchAxis keeps it for the double-click check.
            ingNum = movePntObj.onMouseMove(sender, e, ref rtDot, ref offsetDot);
            CatchAxis = ingNum;
            if (lbtnDown)
            {
                if (ingNum >= 1)
                {
                    nowDot = rtDot.Clone();
                    if (xyzStatic != null)
                    {
                        string st = "当前坐标: X = " + nowDot.X.ToString("0.000") + ", Y = " + nowDot.Y.ToString("0.000")
                            + ", Z = " + nowDot.Z.ToString("0.000");
                        App.PluginContainer.SetStaticCaption(xyzStatic, st);
                    }
                    // MoveType picks which offset components apply; e.g. 3 passes X and Y and
                    // leaves Z at 0.
                    switch (MoveType)
                    {
                        case 0:
                            UpdateLine(editOperType == 1, offsetDot.X);
                            break;
                        case 1:
                            UpdateLine(editOperType == 1, 0, offsetDot.Y);
                            break;
                        case 2:
                            UpdateLine(editOperType == 1, 0, 0, offsetDot.Z);
                            break;
                        case 3:
                            UpdateLine(editOperType == 1, offsetDot.X, offsetDot.Y);
                            break;
                        case 4:
                            UpdateLine(editOperType == 1, offsetDot.X, 0, offsetDot.Z);
                            break;
                        case 5:
                            UpdateLine(editOperType == 1, 0, offsetDot.Y, offsetDot.Z);
                            break;
                    }
                }
            }
            else
            {
                // When hovering, the cursor and a label show which axis or plane would be dragged:
                // -1 to -3 are X, Y and Z, and -4 to -6 are the XOY, XOZ and YOZ planes.
                if (ingNum <= -1)
                {
                    control.Cursor = G3DCursors.CanMove;
                    switch (ingNum)
                    {
                        case -1:
                            label3DMgr.AddLabelText("X 方向", rtDot, "宋体", 20f, colValue, true, 1E+20, 1E-20,
                               Scene3D.ElevationType.ElevationType_RelativeToGround, "");
                            break;
                        case -2:
                            label3DMgr.AddLabelText("Y 方向", rtDot, "宋体", 20f, colValue, true, 1E+20, 1E-20,
                              Scene3D.ElevationType.ElevationType_RelativeToGround, "");
                            break;
                        case -3:
                            label3DMgr.AddLabelText("Z 方向", rtDot, "宋体", 20f, colValue, true, 1E+20, 1E-20,
                             Scene3D.ElevationType.ElevationType_RelativeToGround, "");
                            break;
                        case -4:
                            label3DMgr.AddLabelText("XOY 方向", rtDot, "宋体", 20f, colValue, true, 1E+20, 1E-20,
                              Scene3D.ElevationType.ElevationType_RelativeToGround, "");
                            break;
                        case -5:
                            label3DMgr.AddLabelText("XOZ 方向", rtDot, "宋体", 20f, colValue, true, 1E+20, 1E-20,
                               Scene3D.ElevationType.ElevationType_RelativeToGround, "");
                            break;
                        case -6:
                            label3DMgr.AddLabelText("YOZ 方向", rtDot, "宋体", 20f, colValue, true, 1E+20, 1E-20,
                              Scene3D.ElevationType.ElevationType_RelativeToGround, "");
                            break;
                    }
                }
            }
            return base.OnMouseMove(sender, e);
        }
        /// <summary>
        /// 设置移动轴是否可见
        /// </summary>
        /// <param name="bVisible"></param>
        private void SetVisible(bool bVisible)
        {
            // Shows or hides the gizmo; on showing, the highlight of oids is restored once a pick
            // has placed the gizmo.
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
                        int g3dIndex = editLayer.GetLayerRenderIndex();
                        control.StopCustomDisplay();
                        control.StartCustomDisplay(editScene, (uint)g3dIndex, oids.ToArray(),
                          RalteTec.Scene3D.CustomDisplayType.CustomDisplayType_ScenHigh);

                    }
                }
            }
        }
        /// <summary>
        /// 变量置空
        /// </summary>
        private void ReSetState()
        {
            // Drops the whole selection: flags, cursor, highlight, preview, selection lists,
            // working geometries and copies, and replaces the gizmo. The feature class is released
            // only when it is open.
            hasLine = false;
            CatchAxis = 0;
            if (control != null)
            {
                control.Cursor = System.Windows.Forms.Cursors.Default;
                control.StopCustomDisplay();
            }
            if (graphics != null)
            {
                // The overlay is deleted and a new one created rather than just emptied.
                graphics.RemoveAll();
                control.DeleteGraphics(graphics);
                graphics = control.CreateGraphics();
            }
            if (oids != null)
                oids.Clear();
            if (infoPos != null)
                infoPos.Clear();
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
                hasCopys.Clear();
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
                movePntObj = new Geologic.Model.TraitModel.G3DEditMoveTool(this.control);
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
        /// 鼠标双击操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A double-click on a gizmo axis is ignored so it does not turn into a pick.
                if (CatchAxis != 0)
                {
                    return 1;
                }
                // dbClick is set only around the forwarded pick, so pickTool_Picked treats this
                // one pick as a single-line, fresh selection.
                dbClick = true;

                if (movePntObj.MoveCatched(sender, e, 0))
                {
                    pickTool.OnMouseUp(sender, e);
                }
                dbClick = false;
               
            }
            // A right double-click clears the selection.
            if (e.Button == MouseButtons.Right)
            {
                ReSetState();
            }
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 鼠标键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (movePntObj != null && hasLine)
                {
                    // Asks the gizmo which axis was hit; -1 means none.
                    MoveType = movePntObj.onMouseDown(sender, e);
                    if (MoveType != -1)
                    {
                        // Turns off the control's input tool while an axis is dragged; OnMouseUp
                        // turns it back on.
                        control.EnableInputTool(false);
                    }
                }
                // Ctrl+left click is passed to the pick tool as a pick, which adds or removes the
                // line under the cursor.
                if (Control.ModifierKeys == Keys.Control && e.Button == MouseButtons.Left)
                {
                    pickTool.OnMouseUp(sender, e);
                }

            }
            lbtnDown = true;
            return base.OnMouseDown(sender, e);
        }

        /// <summary>
        /// 鼠标键抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // The gizmo is told about every button release so it ends any drag.
            if (movePntObj != null)
            {
                movePntObj.onMouseUp(sender, e);
            }
            if (e.Button == MouseButtons.Left)
            {
                if (pickTool != null)
                {
                    // During frame pick the release belongs to the pick tool and the method
                    // returns its result at once.
                    if (framePickup)
                    {
                        return this.pickTool.OnMouseUp(sender, e);
                    }
                }
                // Writes the dragged lines back only when a drag changed them.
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
            // Turns the input tool back on after it was turned off for an axis drag.
            control.EnableInputTool(true);
            return base.OnMouseUp(sender, e);
        }
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return base.OnKeyDown(sender, e);
        }
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Escape deactivates the tool on the control.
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
            // X toggles frame pick, which needs an active line layer and starts from an empty
            // selection.
            if (e.KeyCode == Keys.X)
            {
                if (activeLayer == null)
                {
                    MessageBox.Show("设置当前编辑图层！", "提示");
                    return 0;
                }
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
            // The remaining keys only work once a pick has made a selection.
            if (!hasLine)
            {
                return 0;
            }
            if (movePntObj == null)
            {
                return 0;
            }

            // E creates the dialog once, placed at the control's top-left screen corner, then
            // fills it with the gizmo position and shows it without blocking, owned by the main
            // window.
            if (e.KeyCode == Keys.E)
            {
                if (moveDlg == null)
                {
                    moveDlg = new MoveParam(nowDot.X, nowDot.Y, nowDot.Z);
                    this.moveDlg.FormClosed += new FormClosedEventHandler(moveDlg_FormClosed);
                    this.moveDlg.OnOk +=new MoveParam.EventHand(moveDlg_OnOk);
                    moveDlg.OnCancel +=new MoveParam.EventHand(moveDlg_OnCancel);
                    Form mParent = control.ParentForm;
                    if (mParent != null)
                    {
                        int height = mParent.Height;
                        Size formsize = control.Size;
                        this.moveDlg.StartPosition = FormStartPosition.Manual;
                        Point curlocation = control.PointToScreen(new Point(0, 0));
                        moveDlg.Location = new Point(curlocation.X, curlocation.Y);
                    }
                }
                moveDlg.SetDot(nowDot.X, nowDot.Y, nowDot.Z);
                if (!moveDlg.Visible)
                {
                    this.moveDlg.Show(new PlugUtility.Win32Window(PlugUtility.XHelp.GetMainWindowHandle()));
                }
            }

            // Refreshes the operation caption after any key that reaches this point.
            InitOper();
            return base.OnKeyUp(sender, e);
        }

        /// <summary>
        /// Cancel disposes the dialog, so the next E builds a new one.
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
        /// Moves the selection to the position typed in the dialog. Each axis is either absolute or
        /// relative, e.g. nowDot.X 100 with dialog X 5 becomes 5 when absolute and 105 when
        /// relative.
        /// </summary>
        void moveDlg_OnOk()
        {
            RalteTec.GeoObjects.Geometry.Dot3D cur_Dot = new RalteTec.GeoObjects.Geometry.Dot3D(nowDot.X, nowDot.Y, nowDot.Z);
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
            // World offset the lines must move by; UpdateLine converts it to local units.
            double dx = nowDot.X - cur_Dot.X;
            double dy = nowDot.Y - cur_Dot.Y;
            double dz = nowDot.Z - cur_Dot.Z;
            // In move mode the lines are recorded as Modify before they change, so this move can
            // be undone as one step.
            if (editOperType == 0)
            {
                if (selInfos != null)
                {
                    History.HistorySingle.Start("移动线");
                    foreach (RalteTec.Scene3D.ModelInfo info in selInfos)
                    {
                        History.HistorySingle.AppendOperData(editSfcls, info.ModelID, GeoMap.OperationType.Modify);
                    }
                    History.HistorySingle.End();
                }
            }
            // The offset is applied, written and highlighted at once, and the preview cleared,
            // because no mouse up follows a dialog move.
            UpdateLine(editOperType == 1, dx, dy, dz);
            UpdateLineToSfcls();
            HightModeScene();
            RemoveGraphicsMode();
           

        }

        /// <summary>
        /// Disposes the dialog when it is closed by any means, so the next E builds a new one.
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
