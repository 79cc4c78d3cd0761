/*
 * Lets the user pick a region or line object in the 3D scene and builds a new surface or solid
 * model from it in the active model layer. The constructor maps the creation type to the kind of
 * object the SelectTool may pick, and mouse events are forwarded to that SelectTool. When it
 * raises Selected, the pick is highlighted and a single-object check runs. CreateModel then asks
 * for parameters in a modal dialog, extracts the picked polygon or variable line, calls the
 * matching GeoModelCommon builder and appends a non-empty result, after which UpdateScene redraws
 * the layer. Start must run before picking, and Stop restores the cursor and the control's input
 * tool.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using RalteTec.G3DAnalysis.GeoModeling;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 通过拾取对象创建对象模块
    /// </summary>
    class CreateModelByPick : BasTool
    {
        private SceneControl control;               //视图控件
        private SelectTool selectTool;
        /// <summary>
        /// The creation type decides both which object kind can be picked and which builder
        /// CreateModel calls.
        /// </summary>
        private CreateType type;                    //创建对象类型
        /// <summary>
        /// Target geometry kind; the constructor overwrites this default with its gType argument.
        /// GeoEntity makes the tool write to the active SMPointLayer-type layer and any other value
        /// to the SMDataLayer one, and the value is also passed to the parameter dialog.
        /// </summary>
        private GeomType geomType = GeomType.GeoSurface;

        /// <summary>
        /// 视图状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CreateModelByPick_Active(object sender, ToolEventArgs e)
        {
            // The base class's Active event starts picking, so activating the tool and calling
            // Start have the same effect.
            Start();
        }

        void CreateModelByPick_Cancel(object sender, ToolEventArgs e)
        {
            // Cancel undoes everything Start set up.
            Stop();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="type"></param>
        public CreateModelByPick(SceneControl control,CreateType type,GeomType gType)
        {
            this.control = control;
            this.type = type;

            this.Active += new ToolEventHandler(CreateModelByPick_Active);
            this.Cancel += new ToolEventHandler(CreateModelByPick_Cancel);

            geomType = gType;

            // The select option starts at OBJECT, and the switch then narrows it: region-based
            // types pick only RGN objects and line-based types only LIN ones, so
            // VerticalSurByLine, for example, gives LIN. Types not listed in the switch keep
            // OBJECT.
            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.OBJECT;
            switch (type){
                case CreateType.ClosedSursByReg:
                case CreateType.HorizontalSurByReg:
                case CreateType.VerticalSurByReg:
                    option.DataType = SelectDataType.RGN;break;
                case CreateType.HorizontalSurByLine:
                case CreateType.VerticalSurByLine:
                case CreateType.CreatePipeSurByLine:
                    option.DataType = SelectDataType.LIN;break;
                case CreateType.Unknown:
                case CreateType.CrossTree:
                    option.DataType = SelectDataType.OBJECT;break;
            }

            // These three settings are the same for every creation type; only DataType above
            // depends on it.
            option.LayerCtrl = SelectLayerControl.OnlyAvailable;
            option.SelMode = SelectMode.Nearest;
            option.UnMode = UnionMode.latest;

            // The SelectTool does the hit testing, and this class reacts only through its Selected
            // event, which calls selectTool_Selected.
            selectTool = new SelectTool(this.control,option);
            selectTool.Selected+=new SelectTool.SelectHandler(selectTool_Selected);
        }

        /// <summary>
        /// 启动
        /// </summary>
        public override void Start()
        {
            // The control's input tool is switched off while picking and switched back on in Stop;
            // the pickup cursor marks the picking state.
            this.control.EnableInputTool(false);
            this.control.Cursor = MyCursors.Pickup;
            
            // The SelectTool is started before the base tool, and Stop also stops it before the
            // base tool.
            selectTool.Start();

            base.Start();
        }

        /// <summary>
        /// 停止
        /// </summary>
        public override void Stop()
        {
            // Any highlight left by the last pick is cleared before the SelectTool and base tool
            // stop. The default cursor and the control's input tool are then restored, in the
            // reverse order of Start.
            this.control.StopCustomDisplay();

            this.selectTool.Stop();
            base.Stop();

            this.control.Cursor = Cursors.Default;
            this.control.EnableInputTool(true);
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Returns 0 without acting, so this tool adds no context menu handling of its own.
            int status = 0;
            return status;
        }

        /// <summary>
        /// 按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Key presses are not handled; 0 is returned.
            int status = 0;
            return status;
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int status = 0;
            // Clearing the custom display at each press removes the highlight of the previous pick
            // before the SelectTool processes the new one.
            this.control.StopCustomDisplay();

            // The press is forwarded first, so a right click also reaches the SelectTool before
            // the tool shuts down, and the SelectTool's status is what this method returns.
            status = selectTool.OnMouseDown(sender, e);

            //右键退出
            if (e.Button == MouseButtons.Right)
            {
                // A right click stops picking and then detaches this tool from the control: the
                // input tool is enabled, the control's tool is stopped and no tool is left active.
                Stop();
                this.control.EnableInputTool(true);
                this.control.StopTool();
                this.control.SetActiveTool(null);
            }
            return status;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int status = 0;
            // Movement is passed straight to the SelectTool, and its status is returned.
            status = selectTool.OnMouseMove(sender, e);
            return status;
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int status = 0;
            // Release is passed to the SelectTool, and its status is returned unchanged.
            status = selectTool.OnMouseUp(sender, e);
            return status;
        }

        /// <summary>
        /// 选中对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void selectTool_Selected(object sender, Select3DEventArgs e)
        {
            // The whole selection set is highlighted at once, even if it holds more than one
            // object, and the highlight is cleared at the end of this handler whether or not a
            // model is built.
            this.control.StartCustomDisplay(CommMethod.GetScene(control), e.SelSet, CustomDisplayType.ByDefined);

            G3DLayer selLayer;
            long oid;

            //单个选择，且只选择了一个对象
            if (CommMethod.SingleSelect(e.SelSet,control,true,out selLayer,out oid))
            {
                this.control.StartCustomDisplay(CommMethod.GetScene(control), e.SelSet, CustomDisplayType.ByDefined);
                // The target layer kind follows the geomType field: GeoEntity uses the active
                // SMPointLayer, and anything else the active SMDataLayer. If that active layer is
                // not a ModelLayer, nothing is created.
                EditLayerType eType = EditLayerType.SMDataLayer;
                if (geomType == GeomType.GeoEntity)
                {
                    eType = EditLayerType.SMPointLayer;
                }
                var modelLayer = CommMethod.GetActiveLayer(control, eType) as ModelLayer;
                if (modelLayer != null)
                {
                    // CreateModel shows a modal dialog, so this handler waits until the user
                    // closes it; the scene is redrawn only when a model was appended.
                    if (CreateModel(modelLayer.GetData() as SFeatureCls, e.SelSet))
                    {
                        //矢量缓冲渲染至视图中
                        UpdateScene(modelLayer);
                    }
                }
            }
            this.control.StopCustomDisplay();
        }

        /// <summary>
        /// 创建模型
        /// </summary>
        /// <param name="sfcls"></param>
        /// <returns></returns>
        private bool CreateModel(SFeatureCls sfcls, Select3DSet sel3DSet)
        {
            // Returns true only when a builder produced a non-empty geometry and it was appended
            // to sfcls. A null sfcls, a cancelled dialog, no matching picked geometry or an empty
            // result all give false.
            bool isSuccess = false;
            if (sfcls != null)
            {
                // The dialog receives the creation type and geometry kind and supplies the WHValue
                // and Offset numbers used below; it is disposed at the end whichever way it was
                // closed.
                var form = new CreateModelForm(type, geomType);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Surface and entity display info share the same pattern ID, zero fill and
                    // transparent colours and a texture scale of 1; surfaceInfo goes with surface
                    // results and entityInfo with entity results.
                    var surfaceInfo = new SurfaceInfo();
                    surfaceInfo.PatID = 30000001;
                    surfaceInfo.FillColor = 0;
                    surfaceInfo.TransparentColor = 0;
                    surfaceInfo.TextureScale = 1;

                    var entityInfo = new EntityInfo();
                    entityInfo.PatID = 30000001;
                    entityInfo.FillColor = 0;
                    entityInfo.TransparentColor = 0;
                    entityInfo.TextureScale = 1;


                    // Both dialog values are cast to float before use; HorizontalSurByReg uses
                    // only offset, and the pipe case passes wh through its section instead.
                    var wh = (float)form.WHValue;
                    var offset = (float)form.Offset;


                    IBasCls selCls;
                    long selOID;
                    // For ClosedSursByReg and CreatePipeSurByLine, the output kind follows the
                    // target class's GeomType: a GeoMultiSurface for surface classes and a
                    // GeoAnyEntity for entity classes. Any other GeomType appends nothing and
                    // leaves the result false.
                    if (type == CreateType.ClosedSursByReg)
                    {
                        var polygon = GetPolygonFromSelectSet(sel3DSet, out selCls, out selOID);
                        if (polygon != null)
                        {
                            // For example, a picked polygon with a GeoSurface target class becomes
                            // a GeoMultiSurface built from wh and offset, and it is appended only
                            // if it is not empty.
                            switch(sfcls.GeomType)
                            {
                                case GeomType.GeoSurface:
                                    GeoMultiSurface multiSur = new GeoMultiSurface();
                                    GeoModelCommon.CreateClosedSurByReg(multiSur, polygon, wh, offset, null, 1);
                                    isSuccess = !multiSur.IsEmpty;
                                    if (isSuccess)
                                    {
                                        sfcls.Append(multiSur, null, surfaceInfo);
                                    }
                                    break;
                                case GeomType.GeoEntity:
                                    GeoAnyEntity any = new GeoAnyEntity();
                                    GeoModelCommon.CreateClosedSurByReg(any, polygon, wh, offset, null, 1);
                                    isSuccess = !any.IsEmpty;
                                    if (isSuccess)
                                    {
                                        sfcls.Append(any, null, entityInfo);
                                    }
                                    break;
                            }
                        }
                    }
                    else if (type == CreateType.CreatePipeSurByLine)
                    {
                        var varLine = GetVarLineFromSelectSet(sel3DSet, out selCls, out selOID);
                        if (varLine != null)
                        {
                            // For pipes, wh goes into the PipePolySec rather than to the builder,
                            // which receives only offset. Corners are built in Haunch mode, with
                            // double creation off and edges hidden.
                            var sec = new PipePolySec(6, wh, 5);
                            var info = new PipeModelInfo();
                            info.CBType = CornerBuildMode.Haunch;
                            info.IsDoubleCreate = false;
                            info.IsShowEdges = false;
                            switch (sfcls.GeomType)
                            {
                                case GeomType.GeoSurface:
                                    GeoMultiSurface multiSur = new GeoMultiSurface();
                                    GeoModelCommon.CreatePipeSurByLine(multiSur, varLine, sec, info, offset, null, 1);
                                    isSuccess = !multiSur.IsEmpty;
                                    if (isSuccess)
                                    {
                                        sfcls.Append(multiSur, null, surfaceInfo);
                                    }
                                    break;
                                case GeomType.GeoEntity:
                                    GeoAnyEntity any = new GeoAnyEntity();
                                    GeoModelCommon.CreatePipeSurByLine(any, varLine, sec, info, offset, null, 1);
                                    isSuccess = !any.IsEmpty;
                                    if (isSuccess)
                                    {
                                        sfcls.Append(any, null, entityInfo);
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // The remaining types always build a GeoAnySurface and append it with
                        // surfaceInfo, whatever the target class's GeomType. Types not matched
                        // here, such as CrossTree and Unknown, leave the result false.
                        switch (type)
                        {
                            case CreateType.HorizontalSurByLine:
                                var varLine = GetVarLineFromSelectSet(sel3DSet, out selCls, out selOID);
                                if (varLine != null)
                                {
                                    var geoAnySurface = new GeoAnySurface();
                                    GeoModelCommon.CreateHorizontalSurByLine(geoAnySurface, varLine, wh, offset, null, 1);
                                    isSuccess = !geoAnySurface.IsEmpty;
                                    if (isSuccess)
                                    {
                                        sfcls.Append(geoAnySurface, null, surfaceInfo);
                                    }
                                }
                                break;
                            case CreateType.HorizontalSurByReg:
                                var polygon = GetPolygonFromSelectSet(sel3DSet, out selCls, out selOID);
                                if (polygon != null)
                                {
                                    var geoAnySurface = new GeoAnySurface();
                                    // Unlike the other three builders in this switch, the
                                    // horizontal surface from a region takes only the offset, not
                                    // wh.
                                    GeoModelCommon.CreateHorizontalSurByReg(geoAnySurface, polygon, offset, null, 1);
                                    isSuccess = !geoAnySurface.IsEmpty;
                                    if (isSuccess)
                                    {
                                        sfcls.Append(geoAnySurface, null, surfaceInfo);
                                    }
                                }
                                break;
                            case CreateType.VerticalSurByLine:
                                 // varLine here and polygon below were declared in earlier case
                                 // sections. All sections of one C# switch share a scope, so these
                                 // cases assign to those variables instead of declaring them
                                 // again.
                                 varLine = GetVarLineFromSelectSet(sel3DSet, out selCls, out selOID);
                                if (varLine != null)
                                {
                                    var geoAnySurface = new GeoAnySurface();
                                    GeoModelCommon.CreateVerticalSurByLine(geoAnySurface, varLine, wh, offset, null, 1);
                                    isSuccess = !geoAnySurface.IsEmpty;
                                    if (isSuccess)
                                    {
                                        sfcls.Append(geoAnySurface, null, surfaceInfo);
                                    }
                                }
                                break;
                            case CreateType.VerticalSurByReg:
                                 polygon = GetPolygonFromSelectSet(sel3DSet, out selCls, out selOID);
                                if (polygon != null)
                                {
                                    var geoAnySurface = new GeoAnySurface();
                                    GeoModelCommon.CreateVerticalSurByReg(geoAnySurface, polygon, wh, offset, null, 1);
                                    isSuccess = !geoAnySurface.IsEmpty;
                                    if (isSuccess)
                                    {
                                        sfcls.Append(geoAnySurface, null, surfaceInfo);
                                    }
                                }
                                break;
                        }
                    }
                }
                // Dispose runs after both OK and cancel; it sits inside the null check, so no
                // dialog is created when sfcls is null.
                form.Dispose();
            }
            return isSuccess;
        }

        /// <summary>
        /// 重新渲染
        /// </summary>
        /// <param name="layer"></param>
        private void UpdateScene(G3DLayer layer)
        {
            // Only scene 0 is refreshed, at the render index of the given layer; a null scene or
            // layer makes this call do nothing.
            Scene scene = control.GetScene(0);
            if (scene!=null&&layer!=null)
            {
                control.UpdateScene(scene, layer.GetLayerRenderIndex(), LayerOperType.Update);
            }
        }

        /// <summary>
        /// 从选择集中获取GeoPolygon对象
        /// </summary>
        /// <param name="selSet"></param>
        /// <param name="cls"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        private GeoPolygon GetPolygonFromSelectSet(Select3DSet selSet,out IBasCls cls,out long oid)
        {
            // The outputs start as null and 0, which is what the caller sees when no polygon is
            // found.
            cls = null;
            oid = 0;
            GeoPolygon polygon = null;
            Scene scene = control.GetScene(0);
            if (selSet != null)
            {
                List<Select3DSetItem> itemList = selSet.Get();
                if (itemList != null && itemList.Count > 0)
                {
                    int count = itemList.Count;
                    // Items are scanned in list order, and the first one whose first ID resolves
                    // to a GeoPolygon wins; the other IDs in an item's IDList are never examined.
                    // For example, items ordered [line layer, region layer] return the region's
                    // polygon, and cls and oid then describe that region.
                    for (int i = 0; i < count; i++)
                    {
                        Select3DSetItem item = itemList[i];
                        if (item != null && item.Layer != null && item.IDList != null)
                        {
                            long id = item.IDList[0];
                            // Items on layers whose data is not an IVectorCls are skipped.
                            IVectorCls vCls = (item.Layer.GetData() as IVectorCls);
                            if (vCls != null)
                            {
                                IGeometry geo = vCls.GetGeometry(id);
                                if (geo is GeoPolygon)
                                {
                                    cls = vCls;
                                    oid = id;
                                    polygon = (geo as GeoPolygon);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return polygon;
        }

        /// <summary>
        /// 从选择集中获取GeoVarLine对象
        /// </summary>
        /// <param name="selSet"></param>
        /// <param name="cls"></param>
        /// <param name="oid"></param>
        /// <returns></returns>
        private GeoVarLine GetVarLineFromSelectSet(Select3DSet selSet, out IBasCls cls, out long oid)
        {
            // Works like GetPolygonFromSelectSet but accepts a GeoVarLine instead of a GeoPolygon;
            // the local named polygon holds the line.
            cls = null;
            oid = 0;
            GeoVarLine polygon = null;
            Scene scene = control.GetScene(0);
            if (selSet != null)
            {
                List<Select3DSetItem> itemList = selSet.Get();
                if (itemList != null && itemList.Count > 0)
                {
                    int count = itemList.Count;
                    // The first item whose first ID resolves to a GeoVarLine ends the scan. Items
                    // on non-vector layers or with null parts are skipped, and if none match,
                    // null, a null class and ID 0 are returned.
                    for (int i = 0; i < count; i++)
                    {
                        Select3DSetItem item = itemList[i];
                        if (item != null && item.Layer != null && item.IDList != null)
                        {
                            long id = item.IDList[0];
                            IVectorCls vCls = (item.Layer.GetData() as IVectorCls);
                            if (vCls != null)
                            {
                                IGeometry geo = vCls.GetGeometry(id);
                                if (geo is GeoVarLine)
                                {
                                    cls = vCls;
                                    oid = id;
                                    polygon = (geo as GeoVarLine);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return polygon;
        }
    }
}
