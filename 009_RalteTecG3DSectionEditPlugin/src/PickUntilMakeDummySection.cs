/*
 * An interactive 3D scene tool that drives a DummSection dialog to build a virtual section. The
 * constructor makes itself the control's active tool, wires PickTool and dialog events, and places
 * the dialog at the control's top-left corner. It then shows the dialog at once when Init reports
 * one polygon, or starts picking otherwise. Picks follow one of two paths. In line-pick mode,
 * toggled by StartPickUp, single-model hits outside the dialog's pick layer record a world point
 * and model id, keeping the last two, and redraw a preview. Otherwise a hit on the dialog's pick
 * layer highlights the model, reads its geometry and record, and initializes the dialog with its
 * range and ID. Stop tears down the highlight, the dialog, the preview graphics and the
 * double-click hook.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.Geologic.Map;
using RalteTec.PlugUtility;
using RalteTec.G3DMapping.Com;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// PickUntilMakeDummySection 工具绘制
    /// </summary>
    public class PickUntilMakeDummySection : BasTool
    {
        private IApplication App;
        private RalteTec.Scene3D.SceneControl control;
        /// <summary>
        /// Receives the mouse events forwarded by this tool and raises Picked when a pick
        /// completes.
        /// </summary>
        private PickTool pickTool;
        private RalteTec.Scene3D.ModelInfo mdinfo;
        /// <summary>
        /// The last model picked on the dialog's pick layer; dummSectionObj_onHightShow
        /// re-highlights it.
        /// </summary>
        private RalteTec.Scene3D.ModelInfo pickModeInfo;
        private RalteTec.Geologic.Map.GMSimpleLayer ActiveLayer;
        private Win32Window window;

        /// <summary>
        /// Filled by the layer's Get call in pickTool_Picked with the geometry of the picked model.
        /// </summary>
        public RalteTec.GeoObjects.Geometry.IGeometry pickSurface;
        public bool isSel;

        /// <summary>
        /// catchDots and modeids are parallel lists: the entries at the same index hold one pick's
        /// world point and model id, and pickTool_Picked keeps at most two.
        /// </summary>
        private List<Dot3D> catchDots;
        private List<int> modeids;

        /// <summary>
        /// Set to null by Stop after Dispose, so the handlers that check it become no-ops
        /// afterwards.
        /// </summary>
        private DummSection dummSectionObj;

        /// <summary>
        /// Preview graphics. pickTool_Picked draws markers only while this is non-null; StartPickUp
        /// creates it and several handlers delete it.
        /// </summary>
        private Graphics3D graphics3D;
        /// <summary>
        /// Its Z range starts at -100 to 100 and is replaced by the active layer's range in
        /// StartPickUp. Previews extend 2 units beyond it at both ends.
        /// </summary>
        private Rect3D rect3d;
        private int modeID = 0;
        private Boolean isPickUpLine = false;
        private LinInfo3D xLInfo = null;

        /// <summary>
        /// Kept so that Stop can unsubscribe exactly the delegate added in the constructor.
        /// </summary>
        MouseEventHandler dbMouseHand = null;

        bool ctrlDown = false;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="app"></param>
        public PickUntilMakeDummySection(IApplication app)
        {
            this.App = app;
            // Without a scene control the constructor returns early and leaves every other field
            // unset.
            this.control = (RalteTec.Scene3D.SceneControl)(GMRunTime.GetMapControl(this.App, CtrlType.GMW_SCENECTRL));
            if (this.control == null)
            {
                return;
            }

            dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
            this.control.MouseDoubleClick += dbMouseHand;
            this.pickTool = new PickTool(this.control);
            this.pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);
            // Clearing first deactivates any tool that was active before this one takes over.
            this.control.SetActiveTool(null);
            this.control.SetActiveTool(this);

            isSel = false;

            ActiveLayer = null;
            //获取当前活动层
            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.GeoAnyS);
            // Without an active GeoAnyS layer no dialog is created, and catchDots and modeids stay
            // null as well.
            if (ActiveLayer == null)
            {
                return;
            }

            dummSectionObj = new DummSection(App);

            dummSectionObj.ActiveLayer = ActiveLayer;
            dummSectionObj.OnOk += new DummSection.EventHand(dummSectionObj_OnOk);
            dummSectionObj.onStart += new DummSection.EventHand(dummSectionObj_onStart);
            dummSectionObj.onEnd += new DummSection.EventHand(dummSectionObj_onEnd);
            dummSectionObj.onHightShow += new DummSection.EventHand(dummSectionObj_onHightShow);
            // Closing the dialog goes to dummSectionObj_onEnd, which calls Stop and ends the
            // highlight.
            dummSectionObj.FormClosed += new FormClosedEventHandler(dummSectionObj_onEnd);
            dummSectionObj.StartPickUp += new DummSection.EventHand(dummSectionObj_StartPickUp);
            dummSectionObj.MakeSection += new DummSection.EventHand(dummSectionObj_MakeSection);
            dummSectionObj.NotShowCutSurface += new DummSection.EventHand(dummSectionObj_NotShowCutSurface);

            Form parentForm = ((ContainerControl)control).ParentForm;
            if (parentForm != null)
            {
                dummSectionObj.StartPosition = FormStartPosition.Manual;

                // The screen position of the control's top-left corner. The dialog is placed there
                // only when the control sits in a form.
                System.Drawing.Point pS = this.control.PointToScreen(new System.Drawing.Point(0, 0));

                dummSectionObj.Location = new System.Drawing.Point(pS.X, pS.Y);
            }

            this.catchDots = new List<Dot3D>();
            this.modeids = new List<int>();

            dummSectionObj.radioButtonMakeSection_Checked = true;
            window = new Win32Window(XHelp.GetMainWindowHandle());
            // With exactly one polygon the dialog is initialized and shown, owned by the main
            // window. Otherwise picking starts so that the user selects a body first.
            if (dummSectionObj.Init(true))
            {
                if (dummSectionObj.polygonsNum == 1)
                {
                    dummSectionObj.DummSection_Init();
                    dummSectionObj.Visible = false;
                    dummSectionObj.Show(window);
                }
                else
                {
                    this.Start();
                }
            }

            xLInfo = new LinInfo3D();
            xLInfo.FillColor = 6;
            xLInfo.LibID = 0;
            xLInfo.Width = 1;
            xLInfo.TransparentColor = 30;
            xLInfo.TextureScale = 1;
            
            //define a drawing area
            rect3d = new Rect3D(0, 0, -100, 0, 0, 100);
        }


        /// <summary>
        /// 不显示切面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dummSectionObj_NotShowCutSurface(object sender, EventArgs e)
        {
            // Deleting and nulling the preview also stops pickTool_Picked from drawing further
            // markers until StartPickUp creates new graphics.
            if (graphics3D != null)
            {
                control.DeleteGraphics(graphics3D);
                graphics3D = null;
            }
        }

        /// <summary>
        /// 显示切面并绘制虚拟剖面图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dummSectionObj_MakeSection(object sender, EventArgs e)
        {
            // Acts only with exactly two stored picks; with fewer, nothing happens. Two picks on
            // the same model id are rejected with a message, and the points are kept.
            if (modeids.Count == 2)
            {
                if (modeids[0] == modeids[1])
                {
                    MessageBox.Show("无法生成当前类型的虚拟剖面！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Passes both picks in order, each world point with its model id.
                dummSectionObj.MakeDummySection(this.catchDots[0], this.modeids[0], catchDots[1], modeids[1]);

                if (graphics3D != null)
                {
                    control.DeleteGraphics(graphics3D);
                    graphics3D = null;
                }
                // Clearing both lists means the next section needs two new picks.
                modeids.Clear();
                catchDots.Clear();
            }
        }

        /// <summary>
        /// "停止拾取触发Dobuble
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void control_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Routes the control's double-click into OnMouseDbClick. There a right double-click
            // stops the tool, and the event then goes on to pickTool.OnMouseUp.
            this.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// 开始拾取画线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dummSectionObj_StartPickUp(object sender, EventArgs e)
        {
            // sender carries the mode flag as a boxed Boolean; any other sender type makes the
            // unboxing cast throw InvalidCastException.
            isPickUpLine = (Boolean)sender;

            if (isPickUpLine)
            {
                this.Start();

                // Creating the graphics object enables preview drawing in pickTool_Picked.
                graphics3D = control.CreateGraphics();

                GMSimpleLayer m_3DGeoLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.GeoAnyS);
                SFeatureCls m_g3dLayer = new SFeatureCls();
                // Reads the 3D range of the active layer's data so that previews span the full
                // depth. If the open fails, rect3d keeps its earlier value; Close and Dispose run
                // either way.
                if (m_3DGeoLayer != null && m_g3dLayer.Open(m_3DGeoLayer.m_g3dLayer.URL))
                {
                    rect3d = m_g3dLayer.GetRange3D();
                }
                m_g3dLayer.Close();
                m_g3dLayer.Dispose();
                m_g3dLayer = null;
            }
            else
            {
                // Turning the mode off removes the preview, but the stored points stay until
                // MakeSection clears them.
                if (graphics3D != null)
                {
                    control.DeleteGraphics(graphics3D);
                    graphics3D = null;
                }
            }
        }

        /// <summary>
        /// 高亮显示拾取的模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dummSectionObj_onHightShow(object sender, EventArgs e)
        {
            // Re-applies the highlight to the last model picked on the pick layer. Nothing happens
            // if no model has been picked yet or its scene no longer exists.
            if (pickModeInfo == null)
            {
                return;
            }

            RalteTec.Scene3D.Scene sce = control.GetScene(pickModeInfo.SddEntity);

            if (sce == null)
            {
                return;
            }

            List<uint> modId = new List<uint>();
            modId.Add(pickModeInfo.ModelID);

            // Clearing the current custom display first leaves only this model highlighted.
            control.StopCustomDisplay();
            control.StartCustomDisplay(sce, pickModeInfo.LayerIndex, modId.ToArray(), RalteTec.Scene3D.CustomDisplayType.Highlight);
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dummSectionObj_onEnd(object sender, EventArgs e)
        {
            // Stop disposes the dialog and already clears the custom display; the call below
            // repeats that.
            Stop();
            control.StopCustomDisplay();
        }

        /// <summary>
        /// 地质体选中模式处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMode(object sender, EventArgs e)
        {
            // Forwards to the dialog. After Stop has nulled it, this does nothing.
            if (dummSectionObj != null)
            {
                dummSectionObj.OnMode(sender, e);
            }
        }

        /// <summary>
        /// 地质体保存模式处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSave(object sender, EventArgs e)
        {
            // Forwards to the dialog and, like OnMode, does nothing once the dialog is gone.
            if (dummSectionObj != null)
            {
                dummSectionObj.OnSave(sender, e);
            }
        }

        /// <summary>
        /// 开始拾取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dummSectionObj_onStart(object sender, EventArgs e)
        {
            // Refreshes the ActiveLayer field and calls Init(true) again on the existing dialog.
            // The result of Init does not change what happens next.
            if (dummSectionObj == null)
            {

                return;
            }

            ActiveLayer = null;
            //获取当前活动层
            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.GeoAnyS);
            if (dummSectionObj == null)
            {
                dummSectionObj = new DummSection(App);
                dummSectionObj.ActiveLayer = ActiveLayer;
                dummSectionObj.OnOk += new DummSection.EventHand(dummSectionObj_OnOk);
                dummSectionObj.onStart += new DummSection.EventHand(dummSectionObj_onStart);
                dummSectionObj.onEnd += new DummSection.EventHand(dummSectionObj_onEnd);
                dummSectionObj.radioButtonMakeSection_Checked = true;
            }
            if (dummSectionObj.Init(true))
            {
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dummSectionObj_OnOk(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dummSectionObj_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops this tool, then ends it on the control and clears the control's active tool.
            this.Stop();
            this.control.StopTool();
            this.control.SetActiveTool(null);
        }

        /// <summary>
        /// 绘制大球体
        /// </summary>
        /// <param name="g"></param>
        /// <param name="center"></param>
        /// <param name="Rsize"></param>
        /// <param name="zMin"></param>
        /// <param name="zMax"></param>
        private void DrawBigLine(Graphics3D g, Dot3D center, double Rsize, double zMin, double zMax)
        {
            // A null g is replaced by a new graphics object from the control, which is not stored
            // in graphics3D.
            if (g == null)
            {
                g = control.CreateGraphics();
            }

            // With a 30-degree step the loop runs from 0 to 360 inclusive, giving 13 points per
            // ring; the last one coincides with the first and closes the circle. For example, with
            // center (0,0) and Rsize 10, i = 90 gives about (0,10).
            double step = 30;//圆轨迹点选取间隔（角度）
            Dots3D ds3d = new Dots3D();
            Dots3D ds3d1 = new Dots3D();
            for (double i = 0; i <= 360; i += step)
            {
                Dot3D d = new Dot3D();
                d.X = center.X + Rsize * Math.Cos(i * Math.PI / 180.0);
                d.Y = center.Y + Rsize * Math.Sin(i * Math.PI / 180.0);
                d.Z = zMin;
                ds3d.Append(d);

                Dot3D d1 = new Dot3D();
                d1.X = center.X + Rsize * Math.Cos(i * Math.PI / 180.0);
                d1.Y = center.Y + Rsize * Math.Sin(i * Math.PI / 180.0);
                d1.Z = zMax;
                ds3d1.Append(d1);
            }


            //曲面
            GeoAnySurface pointSurface = new GeoAnySurface();

            // Builds a surface between the lower ring at zMin and the upper ring at zMax. A result
            // below 1 means no surface was made, and nothing is drawn.
            if (GeoMode.CreateSurface(ds3d, ds3d1, null, 0, ref pointSurface) < 1)
            {
                return;
            }

            Model surface = new Model();
            surface = surface.FromGeometry(pointSurface);
            SurfaceInfo pSurfaceInfo = new SurfaceInfo();
            // Fill color index 3 with transparency 0, the same style as DrawCutSurface.
            pSurfaceInfo.FillColor = 3;
            pSurfaceInfo.TransparentColor = 0;
            surface.SetSurfaceInfo(pSurfaceInfo);

            g.Append(surface);
        }

        /// <summary>
        ///绘制切面
        /// </summary>
        /// <param name="g"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="zMin"></param>
        /// <param name="zMax"></param>
        private void DrawCutSurface(Graphics3D g, Dot3D begin, Dot3D end, double zMin, double zMax)
        {
            // The four corners run begin-bottom, begin-top, end-top, end-bottom. This gives a
            // vertical rectangle through both picks that ignores their own Z values.
            Dots3D dots = new Dots3D();
            Dot3D d1 = new Dot3D(begin.X, begin.Y, zMin);
            Dot3D d2 = new Dot3D(begin.X, begin.Y, zMax);
            Dot3D d3 = new Dot3D(end.X, end.Y, zMax);
            Dot3D d4 = new Dot3D(end.X, end.Y, zMin);

            dots.Append(d1);
            dots.Append(d2);
            dots.Append(d3);
            dots.Append(d4);

            GeoAnySurface surface = new GeoAnySurface();
            // Two triangles, (0,1,2) and (0,2,3), split the quad along the diagonal from
            // begin-bottom to end-top.
            uint[] indexs = new uint[6] { 0, 1, 2, 0, 2, 3 };

            int isOk = surface.Set(dots, indexs, null, null, null, 0, null);

            Model surf = new Model();
            surf = surf.FromGeometry(surface);
            SurfaceInfo SurfaceInfo = new SurfaceInfo();
            SurfaceInfo.FillColor = 3;
            SurfaceInfo.TransparentColor = 0;
            surf.SetSurfaceInfo(SurfaceInfo);

            g.Append(surf);
        }

        /// <summary>
        /// 拾取点处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Line-pick mode with a successful pick takes this branch. A failed pick in that mode
            // falls through to the selection branch below.
            if (isPickUpLine && e.IsSuccess)
            {
                // Only a hit on exactly one model counts as a point.
                if (e.Sel3DSet.Num != 1)
                {
                    return;
                }

                mdinfo = new RalteTec.Scene3D.ModelInfo();
                mdinfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                mdinfo.ModelID = e.Sel3DSet[0].Info.ModelID;
                mdinfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
                modeID = (int)mdinfo.ModelID;

                RalteTec.Scene3D.Scene sce = control.GetScene(mdinfo.SddEntity);

                if (sce == null)
                {
                    return;
                }

                G3DLayer m_3DGeoLayer = sce.GetLayerEx((int)mdinfo.LayerIndex);

                if (m_3DGeoLayer == null)
                {
                    return;
                }

                // Hits on the dialog's pick layer are ignored in this mode; URLs are compared
                // case-insensitively. Points therefore come from other layers.
                if (dummSectionObj.pickSfcls != null)
                {
                    if (string.Compare(m_3DGeoLayer.URL, dummSectionObj.pickSfcls.URL, true) == 0)
                    {
                        return;
                    }
                }

                int modeId = (int)e.Sel3DSet[0].Info.ModelID;
                Dot3D worldpos = e.Sel3DSet[0].WorldPos;

                // Appends, then drops the oldest once there are three, so picks A, B, C leave B
                // and C.
                modeids.Add(modeId);
                catchDots.Add(worldpos);
                if (modeids.Count >= 3)
                {
                    modeids.RemoveAt(0);
                    catchDots.RemoveAt(0);
                }

                // The preview is rebuilt only while graphics3D exists. Deleting and recreating it
                // clears the earlier marker. For example, with ZMin 0 and ZMax 50 the preview
                // spans -2 to 52.
                if (graphics3D != null)
                {
                    control.DeleteGraphics(graphics3D);
                    graphics3D = null;
                    graphics3D = control.CreateGraphics();
                    if (catchDots.Count == 1)
                    {
                        // One point gets a ring surface of radius 10 around it.
                        DrawBigLine(graphics3D, catchDots[0], 10, (rect3d.ZMin - 2), (rect3d.ZMax + 2));
                    }

                    if (catchDots.Count == 2)
                    {
                        // Two points get a vertical cut plane between them.
                        DrawCutSurface(graphics3D, catchDots[0], catchDots[1], (rect3d.ZMin - 2), (rect3d.ZMax + 2));
                    }
                }
            }
            else
            {
                if (dummSectionObj != null)
                {
                    // The dialog must allow catching and must already have a pick layer; otherwise
                    // the pick is ignored.
                    if (!dummSectionObj.canCatch)
                    {
                        return;
                    }
                    if (dummSectionObj.pickSfcls == null)
                    {
                        return;
                    }
                }

                ActiveLayer = null;
                //获取当前活动层
                ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.GeoAnyS);
                if (ActiveLayer != null)
                {
                    if (ActiveLayer.m_g3dLayer != null)
                    {

                        // Goes on only if the active layer's URL matches one of the two
                        // registration types checked by ISURLThisRegType.
                        if (!(ComFunClass.ISURLThisRegType(ActiveLayer.m_g3dLayer.URL, 3062) || ComFunClass.ISURLThisRegType(ActiveLayer.m_g3dLayer.URL, 3135)))
                        {
                            return;
                        }
                    }
                    else
                        return;
                }
                else
                    return;

                if (e.IsSuccess)
                {
                    // Cleared first, so isSel is true afterwards only when the geometry read below
                    // succeeds.
                    this.isSel = false;

                    mdinfo = new RalteTec.Scene3D.ModelInfo();
                    mdinfo.LayerIndex = e.Sel3DSet[0].Info.LayerIndex;
                    mdinfo.ModelID = e.Sel3DSet[0].Info.ModelID;
                    mdinfo.SddEntity = e.Sel3DSet[0].Info.SddEntity;
                    modeID = (int)mdinfo.ModelID;

                    RalteTec.Scene3D.Scene sce = control.GetScene(mdinfo.SddEntity);

                    if (sce == null)
                    {
                        return;
                    }

                    G3DLayer m_3DGeoLayer = sce.GetLayerEx((int)mdinfo.LayerIndex);

                    if (m_3DGeoLayer == null)
                    {
                        return;
                    }

                    // In this mode only hits on the dialog's pick layer are accepted.
                    if (string.Compare(m_3DGeoLayer.URL, dummSectionObj.pickSfcls.URL, true) != 0)
                    {
                        return;
                    }

                    SFeatureCls m_g3dLayer = m_3DGeoLayer.GetData() as SFeatureCls;

                    if (m_g3dLayer == null)
                    {
                        return;
                    }

                    // Kept so that dummSectionObj_onHightShow can restore this highlight later.
                    pickModeInfo = new RalteTec.Scene3D.ModelInfo();
                    pickModeInfo.LayerIndex = mdinfo.LayerIndex;
                    pickModeInfo.ModelID = mdinfo.ModelID;
                    pickModeInfo.SddEntity = mdinfo.SddEntity;

                    string pickLayerUrl = m_g3dLayer.URL;
                    Record rs = new Record();
                    RalteTec.GeoObjects.Info.GeomInfo pInfo = null;

                    List<uint> modId = new List<uint>();
                    modId.Add(mdinfo.ModelID);

                    // The model is highlighted before its geometry is read, so it stays
                    // highlighted even if the read fails.
                    control.StopCustomDisplay();
                    control.StartCustomDisplay(sce, mdinfo.LayerIndex, modId.ToArray(), RalteTec.Scene3D.CustomDisplayType.Highlight);

                    // Fills pickSurface, the attribute record and the geometry info for modeID.
                    if (m_g3dLayer.Get(modeID, out pickSurface, out rs, out pInfo))
                    {
                        isSel = true;
                    }

                    if (isSel)
                    {
                        if (dummSectionObj != null)
                        {
                            Rect3D rect = new Rect3D();
                            GeoAnySurface surfaceTemp = pickSurface as GeoAnySurface;
                            // The dialog gets the range of the picked surface.
                            rect = surfaceTemp.CalRect3D();

                            // The record's ID field identifies the selection passed to
                            // DummSection_Init.
                            int selcetID = (int)rs.GetValue("ID");
                            dummSectionObj.isCatching = true;

                            this.dummSectionObj.DummSection_Init(rect, selcetID);
                            this.dummSectionObj.Visible = false;
                            dummSectionObj.Show(window);
                            // After the dialog is shown, the pick layer is removed and picking
                            // stops, which ends the selection step.
                            dummSectionObj.ReMovePicklayer();
                            this.pickTool.Stop();
                        }

                    }
                }
            }
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Mouse-down goes to pickTool, which performs the picking.
            return this.pickTool.OnMouseDown(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A right double-click stops the tool. The event is still forwarded afterwards,
            // provided pickTool exists.
            if (e.Button == MouseButtons.Right)
            {
                    Stop();
            }
            if (this.pickTool == null)
            {
                return 0;
            }
            return this.pickTool.OnMouseUp(sender, e);
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            return base.OnMouseUp(sender, e);
        }

        public override void Start()
        {
            // The pick tool is started before the base tool.
            this.pickTool.Start();
            base.Start();
        }

        public override void Stop()
        {


            // Teardown order: clear the highlight, remove the dialog's pick layer, dispose the
            // dialog, delete the preview, unhook double-click, stop pickTool, then stop the base
            // tool. Because the dialog and handler fields are nulled, a repeated Stop skips those
            // steps.
            this.control.StopCustomDisplay();

            if (dummSectionObj != null)
            {
                this.dummSectionObj.ReMovePicklayer();
            }

            if (this.dummSectionObj != null)
            {
                dummSectionObj.Dispose();
                dummSectionObj = null;
            }

            if (graphics3D != null)
            {
                control.DeleteGraphics(graphics3D);
                graphics3D = null;
            }

            if (this.dbMouseHand != null)
            {
                control.MouseDoubleClick -= dbMouseHand;
                dbMouseHand = null;
            }

            this.pickTool.Stop();
            base.Stop();


        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape stops the tool, and the key is still passed to the base handler.
            if (e.KeyCode == Keys.Escape)
            {
                this.Stop();
            }

            // Records that Ctrl is held; OnKeyUp clears the flag on any key release.
            if (e.Control == true)
            {
                ctrlDown = true;
            }
            return base.OnKeyDown(sender, e);
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            ctrlDown = false;
            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is reset to the default on every mouse move.
            this.control.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }
    }
}
