/*
 * Lets the user pick line models in the 3D scene, snap to two of their vertices, and append a line
 * between those two points to the active edit line layer, with the addition recorded in undo
 * history. A pick from PickTool reaches Func_Actions, which adds or removes a line in SelList and
 * draws or deletes that line's vertices as snap dots through DrawLin. A left double-click is
 * routed by OnMouseDbClick. If OnMouseMove last caught a snap dot, the click feeds the snap
 * manager, which raises SnpatorObj_SnapClickEvent. Otherwise the click goes to the pick tool. The
 * first snapped point is held in DotList, LableList and PntModeInfo, which are kept in step. A
 * second, different point triggers TwoPntCreateLine. Stop unhooks every handler that the
 * constructor attached and releases the shared state.
 */
namespace RalteTec.G3DEditTools.Plugin
{
    using System;
    using System.Runtime.CompilerServices;
    using RalteTec.Edit3D.History;
    using RalteTec.Edit3DTools;
    using RalteTec.G3DAnalysis;
    using RalteTec.G3DEditTools;
    using RalteTec.G3DEditTools.Plugin;
    using RalteTec.G3DMappingBase;
    using RalteTec.G3DMapping.Com;
    using RalteTec.GeoDataBase;
    using RalteTec.GeoMap;
    using RalteTec.GeoObjects;
    using RalteTec.GeoObjects.Att;
    using RalteTec.GeoObjects.Geometry;
    using RalteTec.GeoObjects.Info;
    using RalteTec.Geologic.Map;
    using RalteTec.PluginEngine;
    using RalteTec.Scene3D;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class CLineCreateCls : BasTool
    {
        private IApplication App;
        private ModelingParamMngCls.UpdateParamEvent UpdateParamEvent;
        /// <summary>
        /// Set by OnMouseMove when the snap manager reports a dot under the cursor. OnMouseDbClick
        /// reads and resets it to choose between snapping and picking.
        /// </summary>
        private bool hasCatch;
        /// <summary>
        /// Display info passed with every appended line. TwoPntCreateLine overwrites LinColor[0]
        /// with the current line colour before each append; the other two entries stay 1.
        /// </summary>
        private LinInfo LinInfo_3D;
        private int[] LinColor;
        /// <summary>
        /// Picked line models whose vertices are loaded as snap dots. Snaps on any model not in
        /// this list are ignored.
        /// </summary>
        private List<ModelInfo> SelList;
        /// <summary>
        /// The pending first point. It briefly holds a second entry while TwoPntCreateLine runs.
        /// LableList holds the label tag of that point and PntModeInfo holds its model; all three
        /// lists are cleared together.
        /// </summary>
        private List<Dot3D> DotList;
        private List<string> LableList;
        private List<ModelInfo> PntModeInfo;
        private PickTool PickTool;
        private SceneControl Ctrl;
        private IStatic OperStatic;
        private ActiveLayerMng ActiveLayerObj;
        private XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent;
        private XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent;
        private MouseEventHandler MouseDoubleEvent;
        private SnapDotsMng SnapDotObj;
        public ModelingParamMngCls ModelParamMng;
        /// <summary>
        /// Scale of the layer of the most recently picked line, used when recolouring snap labels.
        /// It starts at 1,1,1.
        /// </summary>
        private Dot3D nowScale;
        /// <summary>
        /// Colour number used to highlight the first snapped point; 7 is the fallback.
        /// </summary>
        private int PntClr;

        public CLineCreateCls(IApplication hook)
        {
            this.MouseDoubleEvent = null;
            this.OperStatic = null;
            this.LinInfo_3D = null;
            this.LinColor = null;
            this.hasCatch = false;
            this.UpdateParamEvent = null;
            this.nowScale = new Dot3D(1.0, 1.0, 1.0);
            this.PntClr = 7;
            this.App = hook;
            // The pick, double-click and layer-tree handlers are attached only when a scene
            // control is found. The tool is made active and picking is started before the
            // layer-tree events are hooked.
            this.Ctrl = (SceneControl) GMRunTime.GetMapControl(this.App, CtrlType.GMW_SCENECTRL);
            if (this.Ctrl != null)
            {
                this.PickTool = new PickTool(this.Ctrl);
                this.PickTool.Picked += new PickTool.PickHandler(this.PickTool_Picked);
                this.MouseDoubleEvent = new MouseEventHandler(this.Ctrl_MouseDoubleClick);
                this.Ctrl.MouseDoubleClick += this.MouseDoubleEvent;
                this.Ctrl.SetActiveTool(this);
                this.Start();
                this.LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(this.TreeControl_Visiable);
                XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
                this.LayerScaleEvent = new XtraEditTreeControl.ICommandScaleHandle(this.TreeControl_Scale);
                XtraEditTreeControl.ICommandChangeScaleEvent += this.LayerScaleEvent;
            }
            // The layer-type mask handed to the snap manager is the sum of two flags, 0x3000.
            uint nLayerType = 0;
            nLayerType += 0x2000;
            nLayerType += 0x1000;
            this.SnapDotObj = new SnapDotsMng(this.Ctrl, nLayerType);
            this.SnapDotObj.SetSnapDotEvent(new SnapTool3D.SnapDotEventHandler(this.SnpatorObj_SnapClickEvent));
            // The operation status panel is looked up by type name. Its caption is changed only if
            // the panel exists.
            this.App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out this.OperStatic);
            if (this.OperStatic != null)
            {
                this.App.PluginContainer.SetStaticCaption(this.OperStatic, "两点造线");
            }
            this.LinInfo_3D = new LinInfo();
            this.LinColor = new int[3];
            this.LinColor[0] = 5;
            this.LinColor[1] = 1;
            this.LinColor[2] = 1;
            this.LinInfo_3D.OutClr = this.LinColor;
            this.DotList = new List<Dot3D>();
            this.LableList = new List<string>();
            this.SelList = new List<ModelInfo>();
            this.PntModeInfo = new List<ModelInfo>();
            // Both managers are shared singletons. Subscribing to UpdateParamHand keeps this
            // tool's dots in sync with parameter changes until Stop unsubscribes.
            this.ActiveLayerObj = ActiveLayerMng.CreateSingleton(this.Ctrl);
            this.ModelParamMng = ModelingParamMngCls.CreateSingleton();
            this.UpdateParamEvent = new ModelingParamMngCls.UpdateParamEvent(this.ModelParamMng_UpdateParamHand);
            this.ModelParamMng.UpdateParamHand += this.UpdateParamEvent;
        }

        /// <summary>
        /// Called by the parameter manager. When ExtPnt is true, it rebuilds every snap dot from
        /// the current selection, for example after the top/bottom-only option changes, using the
        /// scale of the first model layer found. Otherwise it only applies the new dot colour and
        /// size. It returns 1 in both cases.
        /// </summary>
        private long ModelParamMng_UpdateParamHand(bool ExtPnt, bool ClrSize)
        {
            if (ExtPnt)
            {
                List<GeoVarLine> Linelist = new List<GeoVarLine>();
                List<ModelInfo> mdlList = new List<ModelInfo>();
                Dot3D scale = null;
                this.GetGeoAnyLine(ref Linelist, ref mdlList, ref scale);
                if (Linelist.Count > 0)
                {
                    // Dots are cleared only when at least one line was found, so an empty
                    // selection leaves the existing dots untouched.
                    this.SnapDotObj.ClearAllDot();
                    for (int i = 0; i < Linelist.Count; i++)
                    {
                        // GetGeoAnyLine fills both lists in parallel, so index i of Linelist
                        // matches model i of mdlList.
                        this.DrawLin(Linelist[i], scale, mdlList[i]);
                    }
                }
                Linelist = null;
                mdlList = null;
                return 1L;
            }
            this.SnapDotObj.UpdateAllDotsClrAndSize(this.ModelParamMng.colour, this.ModelParamMng.dPntSize);
            return 1L;
        }

        /// <summary>
        /// Handles a finished snap; failed snaps are ignored. A snap made when nothing is selected,
        /// or on a model outside SelList, only resets the snap state.
        /// </summary>
        private void SnpatorObj_SnapClickEvent(SnapStru snapStru)
        {
            if (snapStru.bSuccess)
            {
                if ((this.SelList != null) && (this.SelList.Count >= 1))
                {
                    if (snapStru.modelInfo == null)
                    {
                        return;
                    }
                    // A copy of the three identifying fields is used for the membership test.
                    // IsSelInSetList returns a negative value when the model is absent.
                    ModelInfo modelStru = new ModelInfo();
                    modelStru.LayerIndex = snapStru.modelInfo.LayerIndex;
                    modelStru.ModelID = snapStru.modelInfo.ModelID;
                    modelStru.SddEntity = snapStru.modelInfo.SddEntity;
                    if (ToolAPI.IsSelInSetList(this.SelList, modelStru) < 0)
                    {
                        modelStru = null;
                        this.SnapDotObj.ResetState();
                    }
                    else
                    {
                        // First point: a clone is stored and the layer's contrasting colour is
                        // computed. The label is then redrawn in that colour at twice the point
                        // size, and the returned tag is kept so the label can be restored later.
                        if (this.DotList.Count < 1)
                        {
                            Dot3D item = snapStru.snapDot.Clone();
                            this.DotList.Add(item);
                            Dots3D dots = new Dots3D();
                            dots.Append(snapStru.snapDot);
                            this.GetClrNo(snapStru.modelInfo);
                            this.LableList.Add(this.SnapDotObj.UpdateLabelTagClrAndSize(snapStru.Tag, this.nowScale, this.PntClr, 2.0 * this.ModelParamMng.dPntSize));
                            this.PntModeInfo.Add(modelStru);
                            dots = null;
                            this.SnapDotObj.ResetState();
                        }
                        else
                        {
                            Dot3D tmpDot;
                            // Snapping the first point again, within 1E-05, cancels it. The label
                            // returns to the normal colour and size and the pending point is
                            // discarded.
                            if (ToolAPI.IsSameDot(this.DotList[0], snapStru.snapDot, 1E-05))
                            {
                                Dots3D dots2 = new Dots3D();
                                dots2.Append(snapStru.snapDot);
                                this.SnapDotObj.UpdateLabelTagClrAndSize(snapStru.Tag, this.nowScale, this.ModelParamMng.colour, this.ModelParamMng.dPntSize);
                                dots2 = null;
                                this.SnapDotObj.ResetState();
                                this.DotList.Clear();
                                this.LableList.Clear();
                                this.PntModeInfo.Clear();
                            }
                            else
                            {
                                // Second, distinct point: it is appended so that DotList has
                                // exactly two entries for TwoPntCreateLine. On success, the first
                                // label is restored and all pending state is cleared. On failure,
                                // for example when there is no active line layer, only the second
                                // point is dropped and the first stays pending.
                                tmpDot = snapStru.snapDot.Clone();
                                this.DotList.Add(tmpDot);
                                int nRet = this.TwoPntCreateLine();
                                if (nRet > 0)
                                {
                                    Dots3D dots3 = new Dots3D();
                                    dots3.Append(this.DotList[0]);
                                    dots3.Append(this.DotList[1]);
                                    if (this.LableList.Count > 0)
                                    {
                                        this.SnapDotObj.UpdateLabelTagClrAndSize(this.LableList[0], this.nowScale, this.ModelParamMng.colour, this.ModelParamMng.dPntSize);
                                    }
                                    dots3 = null;
                                    this.DotList.Clear();
                                    this.LableList.Clear();
                                    this.PntModeInfo.Clear();
                                    this.SnapDotObj.ResetState();
                                }
                                else
                                {
                                    this.DotList.RemoveAt(1);
                                }
                            }
                        }
                        modelStru = null;
                    }
                }
                else
                {
                    this.SnapDotObj.ResetState();
                }
            }
        }

        /// <summary>
        /// Only successful picks are passed on to Func_Actions.
        /// </summary>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                this.Func_Actions(e.Sel3DSet);
            }
        }

        /// <summary>
        /// The control's double-click is the tool's main click path, so it is forwarded to
        /// OnMouseDbClick.
        /// </summary>
        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// When layer visibility changes, ToolAPI refreshes the highlight of the selected line
        /// models.
        /// </summary>
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            List<GeomType> ComGeomTypeConList = new List<GeomType>();
            ComGeomTypeConList.Add(GeomType.GeoLine);
            ToolAPI.TreeControlVisiable(layers, this.Ctrl, this.SelList, ComGeomTypeConList, CustomDisplayType.KeyModel, 0, false, null);
            ComGeomTypeConList = null;
        }

        public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
        {
            List<GeomType> ComGeomTypeConList = new List<GeomType>();
            ComGeomTypeConList.Add(GeomType.GeoLine);
            // The snap dots are rescaled only when ToolAPI reports a positive result for the
            // changed layers.
            if (ToolAPI.TreeControlVisiable(layers, this.Ctrl, this.SelList, ComGeomTypeConList, CustomDisplayType.KeyModel, 0, false, null) > 0)
            {
                if (this.SnapDotObj != null)
                {
                    this.SnapDotObj.UpdateScale(scale);
                }
            }
            ComGeomTypeConList = null;
        }

        public override void Start()
        {
            // The pick tool is started before the base tool.
            this.PickTool.Start();
            base.Start();
        }

        /// <summary>
        /// Reverses the constructor. It restores the caption, removes every event subscription,
        /// releases the snap manager, disposes the pick tool, empties and nulls the lists, and ends
        /// the custom highlight display.
        /// </summary>
        public override void Stop()
        {
            if (this.OperStatic != null)
            {
                this.App.PluginContainer.SetStaticCaption(this.OperStatic, "无操作");
            }
            if (this.MouseDoubleEvent != null)
            {
                this.Ctrl.MouseDoubleClick -= this.MouseDoubleEvent;
                this.MouseDoubleEvent = null;
            }
            if (this.LayerVisiableEvent != null)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= this.LayerVisiableEvent;
                this.LayerVisiableEvent = null;
            }
            if (this.LayerScaleEvent != null)
            {
                XtraEditTreeControl.ICommandChangeScaleEvent -= this.LayerScaleEvent;
                this.LayerScaleEvent = null;
            }
            if (this.UpdateParamEvent != null)
            {
                this.ModelParamMng.UpdateParamHand -= this.UpdateParamEvent;
                this.UpdateParamEvent = null;
            }
            if (this.SnapDotObj != null)
            {
                this.SnapDotObj.ReleaseMng();
                this.SnapDotObj = null;
            }
            // The pick tool is stopped before base.Stop and disposed after it.
            this.PickTool.Stop();
            base.Stop();
            this.PickTool.Dispose();
            this.PickTool = null;
            if (this.LinInfo_3D != null)
            {
                this.LinInfo_3D = null;
            }
            this.LinColor = null;
            if (this.SelList != null)
            {
                this.SelList.Clear();
                this.SelList = null;
            }
            if (this.LableList != null)
            {
                this.LableList.Clear();
                this.LableList = null;
            }
            if (this.PntModeInfo != null)
            {
                this.PntModeInfo.Clear();
                this.PntModeInfo = null;
            }
            if (this.DotList != null)
            {
                this.DotList.Clear();
                this.DotList = null;
            }
            if (this.nowScale != null)
            {
                this.nowScale.Dispose();
                this.nowScale = null;
            }
            this.Ctrl.StopCustomDisplay();
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // After Stop has nulled the pick tool, mouse-up is swallowed and returns 0.
            if (this.PickTool == null)
            {
                return 0;
            }
            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Single clicks do nothing, because picking and snapping both run from double-click.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Returns 1 without calling the base handler.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 1;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // Escape clears the control's active tool; every other key goes to the base handler.
            if (e.KeyCode == Keys.Escape)
            {
                this.Ctrl.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is reset on each move. The snap test runs only while some line is
            // selected, and its result is kept in hasCatch for the next double-click.
            this.Ctrl.Cursor = Cursors.Default;
            if ((this.SelList == null) || (this.SelList.Count < 1))
            {
                return base.OnMouseMove(sender, e);
            }
            this.hasCatch = false;
            if (this.SnapDotObj.OnMouseMove(sender, e, this.SelList) > 0)
            {
                this.hasCatch = true;
                this.Ctrl.Cursor = G3DCursors.CatchedDot;
            }
            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A left double-click snaps when a dot was caught and otherwise picks. A right
            // double-click clears the selection, the highlight, all snap dots and any pending
            // point. Both cases then go to the base handler.
            if (e.Button == MouseButtons.Left)
            {
                if (this.hasCatch)
                {
                    this.SnapDotObj.OnMouseDown(sender, e);
                    this.hasCatch = false;
                }
                else
                {
                    this.PickTool.OnMouseUp(sender, e);
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                this.Ctrl.StopCustomDisplay();
                if (this.SelList != null)
                {
                    this.SelList.Clear();
                }
                this.SnapDotObj.ClearAllDot();
                this.DotList.Clear();
                this.LableList.Clear();
                this.PntModeInfo.Clear();
            }
            return base.OnMouseDbClick(sender, e);
        }

        /// <summary>
        /// Sets PntClr to the colour that ToolAPI finds opposite to the current dot colour in the
        /// layer's system library. It keeps 7 when the model, scene or layer is missing, when the
        /// layer is not a ModelLayer, or when the result is below 1.
        /// </summary>
        private void GetClrNo(ModelInfo mdl)
        {
            this.PntClr = 7;
            if (mdl != null)
            {
                Scene scene = this.Ctrl.GetScene(mdl.SddEntity);
                if (scene != null)
                {
                    G3DLayer layerEx = scene.GetLayerEx((int) mdl.LayerIndex);
                    if (layerEx != null)
                    {
                        ModelLayer layer2 = layerEx as ModelLayer;
                        if (layer2 != null)
                        {
                            this.PntClr = ToolAPI.GetOppositeClrNo(layer2.SysLibrary, this.ModelParamMng.colour);
                            if (this.PntClr < 1)
                            {
                                this.PntClr = 7;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With onlyTopBot set, only the first vertex (index 0) and the last vertex (index
        /// DotNum-1) become snap dots. A one-vertex line gives the same point twice. The temporary
        /// Dots are disposed right after being handed to the snap manager.
        /// </summary>
        public void DrawLin(GeoVarLine geoline, Dot3D scale, ModelInfo mdl)
        {
            Dots3D Dots = null;
            if (this.ModelParamMng.onlyTopBot)
            {
                Dots = new Dots3D();
                Dots.Append(geoline.Get3D(0));
                Dots.Append(geoline.Get3D(geoline.DotNum - 1));
            }
            else
            {
                Dots = geoline.Get3Dots();
            }
            this.SnapDotObj.AddDotsToMng(mdl, Dots, scale, this.ModelParamMng.colour, this.ModelParamMng.dPntSize);
            Dots.Dispose();
            Dots = null;
        }

        /// <summary>
        /// Walks SelList and appends each model whose geometry is a line, together with its
        /// ModelInfo, to the two parallel lists. The scale is taken from the first ModelLayer met.
        /// If none is met, scale keeps the value passed in. The method always returns 1.
        /// </summary>
        public int GetGeoAnyLine(ref List<GeoVarLine> Linelist, ref List<ModelInfo> mdlList, ref Dot3D scale)
        {
            bool bScale = true;
            for (int i = 0; i < this.SelList.Count; i++)
            {
                ModelInfo modelInfo = this.SelList[i];
                G3DLayer g3dlayer = this.Ctrl.GetScene(modelInfo.SddEntity).GetLayerEx((int) modelInfo.LayerIndex);
                SFeatureCls cls = g3dlayer.GetData() as SFeatureCls;
                if (cls != null)
                {
                    IGeometry geometry = cls.GetGeometry((long) modelInfo.ModelID);
                    if ((geometry != null) && (geometry is IGeoLine))
                    {
                        Linelist.Add((GeoVarLine) geometry);
                        mdlList.Add(modelInfo);
                        if (bScale)
                        {
                            ModelLayer layer = g3dlayer as ModelLayer;
                            if (layer != null)
                            {
                                scale = layer.GetScale();
                                bScale = false;
                            }
                        }
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Drops the pending first point when the deselected model is the one that point came from.
        /// It does nothing if any of the three lists is empty.
        /// </summary>
        private void ClearDots(ModelInfo info)
        {
            if (((this.DotList.Count < 1) || (this.LableList.Count < 1)) || (this.PntModeInfo.Count < 1))
            {
                return;
            }
            if (ToolAPI.SameModel(info, this.PntModeInfo[0]))
            {
                this.DotList.Clear();
                this.LableList.Clear();
                this.PntModeInfo.Clear();
            }
        }

        /// <summary>
        /// Scans the pick result in order and acts only on the first valid item whose layer data is
        /// a line feature class, then stops. Items on non-feature layers or on non-line classes are
        /// skipped. That item is toggled. If it is not in SelList, it is added, its dots are drawn
        /// and it is highlighted. If it is, it is removed at its index, its dots are deleted, a
        /// pending point taken from it is cleared, and its highlight stops.
        /// </summary>
        public void Func_Actions(Result3DSet set)
        {
            int i = 0;
            for (i = 0; i < set.Num; i++)
            {
                Result3DItem item = set[i];
                if (ToolAPI.IsValidModel(item.Info))
                {
                    Scene scene = this.Ctrl.GetScene(item.Info.SddEntity);
                    G3DLayer layer = scene.GetLayerEx((int) item.Info.LayerIndex);
                    SFeatureCls cls = layer.GetData() as SFeatureCls;
                    if (cls == null)
                    {
                        continue;
                    }
                    GeomType geomType = cls.GeomType;
                    if (geomType == GeomType.GeoLine)
                    {
                        Dot3D item6 = null;
                        ModelLayer layer2 = layer as ModelLayer;
                        // nowScale is replaced, with the old one disposed, only for a ModelLayer.
                        // Otherwise item6 stays null and DrawLin receives a null scale.
                        if (layer2 != null)
                        {
                            item6 = layer2.GetScale();
                            if (this.nowScale != null)
                            {
                                this.nowScale.Dispose();
                            }
                            this.nowScale = item6.Clone();
                        }
                        GeoVarLine line = cls.GetGeometry((long) item.Info.ModelID) as GeoVarLine;
                        int num2 = ToolAPI.IsSelInSetList(this.SelList, item.Info);
                        if (num2 < 0)
                        {
                            this.SelList.Add(item.Info);
                            this.DrawLin(line, item6, item.Info);
                            this.Ctrl.StartCustomDisplay(this.Ctrl.GetScene(item.Info.SddEntity), item.Info.LayerIndex, new uint[] { item.Info.ModelID }, CustomDisplayType.KeyModel);
                        }
                        else
                        {
                            this.SelList.RemoveAt(num2);
                            this.SnapDotObj.DelDotsToMng(item.Info);
                            this.ClearDots(item.Info);
                            this.Ctrl.StopCustomDisplay(this.Ctrl.GetScene(item.Info.SddEntity), item.Info.LayerIndex, new uint[] { item.Info.ModelID });
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0, after a message, when there is no active line layer. It also returns 0 when
        /// DotList does not hold exactly two points. Otherwise it appends the line, refreshes the
        /// view, records the addition in history, and returns 1.
        /// </summary>
        public int TwoPntCreateLine()
        {
            GMSimpleLayer activeLayer = this.ActiveLayerObj.GetActiveLayer(this.App, GeomType.GeoLine, true);
            if (activeLayer == null)
            {
                MessageBox.Show("请设置当前编辑线图层！", "提示");
                return 0;
            }
            if (this.DotList.Count != 2)
            {
                return 0;
            }
            GeoVarLine geoLin = null;
            Dots3D Dots = new Dots3D();
            // With AddMoreDots set, the empty Dots is disposed and replaced by a densified segment
            // built from SegPntnum, SegDis and addDotType. Without it, a plain two-point line is
            // built.
            if (this.ModelParamMng.AddMoreDots)
            {
                Dots.Dispose();
                Dots = ComFunClass.CreateLine(this.DotList[0], this.DotList[1], this.ModelParamMng.SegPntnum, this.ModelParamMng.SegDis, this.ModelParamMng.addDotType);
                geoLin = new GeoVarLine(Dots);
            }
            else
            {
                geoLin = ToolAPI.CreateLine(this.DotList[0], this.DotList[1], 0);
            }
            this.LinColor[0] = this.ModelParamMng.LinClr;
            this.LinInfo_3D.OutClr = this.LinColor;
            // The new feature ID drives both the model refresh and the history entry.
            long newFID = this.ActiveLayerObj.GeoLinCls.Append(geoLin, null, this.LinInfo_3D);
            Dots.Dispose();
            GMRunTime.UpdateModel(this.App, this.ActiveLayerObj.GeoLinCls.URL, (int) newFID, ModelOperType.Add);
            // The history entry is bracketed by Initialize, Start and End, with Start labelled by
            // the tool's ToString.
            HistorySingle.Initialize(this.Ctrl);
            HistorySingle.Start(base.ToString());
            HistorySingle.AppendOperData(this.ActiveLayerObj.GeoLinCls, newFID, OperationType.Add);
            HistorySingle.End();
            return 1;
        }
    }
}
