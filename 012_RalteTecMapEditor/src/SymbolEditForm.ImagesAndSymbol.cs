/*
 * Sets up the symbol-editing form's toolbar icons, converts window-pixel lengths into map-space
 * lengths, and keeps the construction layers in step with the symbol's bounding frame. Assigning
 * FrameRect redraws a 10-by-10 fishnet of guide lines across the frame and moves the single origin
 * point to the symbol's scaled origin. UpdateSDot repeats only the origin-point step. Both run
 * their layer updates between EditHistory.Start and EditHistory.End on mapCtrl. The remaining
 * members read shared form state such as symbol, scale, the libraries and the three gray numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTab.Registrator;     //Tab标签
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;  //导航条
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.SpatialRef;
using Color = System.Drawing.Color;
namespace RalteTec.MapEditor
{
    /// <summary>
    /// 制作符号构件窗口。
    /// </summary>
    public partial class SymbolEditForm : XtraForm
    {
        /// <summary>
        /// Assigns 16-pixel glyphs to the toolbar buttons for line, region, annotation and element
        /// editing. The Tool drop-down items copy the Glyph already stored on the matching main
        /// button instead of loading the resource again. The main buttons must therefore be
        /// assigned first, or the Tool items pick up whatever glyph those buttons held before.
        /// </summary>
        private void InitImages()
        {
            //绘制线状地物
            this.barButtonItem_SelectLine.Glyph = global::RalteTec.Desktop.Resources.Png_SelectLinItem_16;
            // Line-input tools (broken line, curve, arcs, rectangles, circles, ellipse, double and
            // parallel lines), followed by the line-editing tools.
            this.barButtonItem_BrokenLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinBroken_16;
            this.barButtonItem_SmoothCurve.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinSmooth_16;
            this.barButtonItem_OrthogonalLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinVert_16;
            this.barButtonItem_ThreePointArc.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinArc3Point_16;
            this.barButtonItem_CenterRadiusArc.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinArcCenterRadius_16;
            this.barButtonItem_RectangleLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinRect_16;
            this.barButtonItem_ParallelogramLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinParalle_16;
            this.barButtonItem_CenterRadiusCircleLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinCircleCenterRadius_16;
            this.barButtonItem_InscribedCircleLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinCircleIn_16;
            this.barButtonItem_CircumCircleLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinCircleOut_16;
            this.barButtonItem_EllipseLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinEllipse_16;
            this.barButtonItem_DoubleLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinDouble_16;
            this.barButtonItem_OrthogonalRectangleLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinVertRect_16;
            this.barButtonItem_ParallelLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLinParalleWith_16;
            this.barButtonItem_Break.Glyph = global::RalteTec.Desktop.Resources.Png_CutLin_16;
            this.barButtonItem_NoBreak.Glyph = global::RalteTec.Desktop.Resources.Png_CutLineAdv_16;
            this.barButtonItem_Scale.Glyph = global::RalteTec.Desktop.Resources.Png_CutALine_16;
            this.barButtonItem_CutGeneratrix.Glyph = global::RalteTec.Desktop.Resources.Png_CutIncLinDdf_16;
            this.barButtonItem_UncutGeneratrix.Glyph = global::RalteTec.Desktop.Resources.Png_CutIntsectLineRM_16;
            this.barButtonItem_BluntingLineChamfer.Glyph = global::RalteTec.Desktop.Resources.Png_BluntLineAngle_16;
            this.barButtonItem_BluntingCorner.Glyph = global::RalteTec.Desktop.Resources.Png_BluntAngle_16;
            this.barButtonItem_LinkLine.Glyph = global::RalteTec.Desktop.Resources.Png_JoinLine_16;
            this.barButtonItem_LengthenShortenLine.Glyph = global::RalteTec.Desktop.Resources.Png_ProlongOrShorten_16;
            this.barButtonItem_LineNodeAdjustment.Glyph = global::RalteTec.Desktop.Resources.Png_NodeConcent_16;
            this.barButtonItem_AddPointToLine.Glyph = global::RalteTec.Desktop.Resources.Png_AddPnt2_16;
            this.barButtonItem_DeletePointOnLine.Glyph = global::RalteTec.Desktop.Resources.Png_DeletePnt_16;
            this.barButtonItem_MovePointOnLine.Glyph = global::RalteTec.Desktop.Resources.Png_MovePointOnLine1_16;
            this.barButtonItem_RarefyLine.Glyph = global::RalteTec.Desktop.Resources.Png_AbstractLine_16;
            this.barButtonItem_SmoothLine.Glyph = global::RalteTec.Desktop.Resources.Png_SmoothLine_16;
            this.barButtonItem_ModifyLineParameters.Glyph = global::RalteTec.Desktop.Resources.Png_LineGraphe_16;
            this.barButtonItem_RotationLine.Glyph = global::RalteTec.Desktop.Resources.Png_RotateLine_16;
            this.barButtonItem_TransformLine.Glyph = global::RalteTec.Desktop.Resources.Png_ChangeLine_16;
            //绘制面状地物
            this.barButtonItem_SelectRegion.Glyph = global::RalteTec.Desktop.Resources.Png_SelectRegItem_16;
            // Region tools mirror the line tools, then add topology, split, union and
            // boundary-editing commands; some boundary buttons reuse the line-point icons.
            this.barButtonItem_BrokenLineRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegBrokenLine_16;
            this.barButtonItem_SmoothCurveRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegSmoothLine_16;
            this.barButtonItem_OrthogonalLineRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegVertLine_16;
            this.barButtonItem_ThreePointArcRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegArc3Point_16;
            this.barButtonItem_CenterRadiusArcRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegArcCenterRadius_16;
            this.barButtonItem_RectangleRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegRect_16;
            this.barButtonItem_ParallelogramRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegParalle_16;
            this.barButtonItem_CenterRadiusCircleRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegCircleCenterRadius_16;
            this.barButtonItem_InscribedCircleRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegCircleIn_16;
            this.barButtonItem_CircumCircleRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegCircleOut_16;
            this.barButtonItem_EllipseRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegEllipse_16;
            this.barButtonItem_ManualTopologyRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegManualTopo_16;
            this.barButtonItem_DivideRegionbyLine.Glyph = global::RalteTec.Desktop.Resources.Png_RegSplit_16;
            this.barButtonItem_DivideRegionbyDrawingLine.Glyph = global::RalteTec.Desktop.Resources.Png_RegSplitByLin_16;
            this.barButtonItem_UnionRegion.Glyph = global::RalteTec.Desktop.Resources.Png_RegUnion_16;
            this.barButtonItem_ManualPickSubRegion.Glyph = global::RalteTec.Desktop.Resources.Png_RegSearchChild_16;
            this.barButtonItem_RegionBoundaryMovePoint.Glyph = global::RalteTec.Desktop.Resources.Png_MovePointOnLine1_16;
            this.barButtonItem_RegionBoundaryDeletePoint.Glyph = global::RalteTec.Desktop.Resources.Png_DeletePointOnLine1_16;
            this.barButtonItem_RegionBoundaryAddPoint.Glyph = global::RalteTec.Desktop.Resources.Png_AddPointOnLine_16;
            this.barButtonItem_RegionBoundarySimplify.Glyph = global::RalteTec.Desktop.Resources.Png_AbstractLine1_16;
            this.barButtonItem_RegionBoundarySmooth.Glyph = global::RalteTec.Desktop.Resources.Png_SmoothLine1_16;
            this.barButtonItem_TopologyRebuild.Glyph = global::RalteTec.Desktop.Resources.Png_TopoReCreate_16;
            this.barButtonItem_RegionBoundarytoLine.Glyph = global::RalteTec.Desktop.Resources.Png_RegEdgeToLine_16;
            this.barButtonItem_RegionWipe.Glyph = global::RalteTec.Desktop.Resources.Png_RegionW_16;
            this.barButtonItem_RegionWipeOutside.Glyph = global::RalteTec.Desktop.Resources.Png_RegionP_16;
            this.barButtonItem_RotationRegion.Glyph = global::RalteTec.Desktop.Resources.Png_RegRotate_16;
            this.barButtonItem_TransformRegion.Glyph = global::RalteTec.Desktop.Resources.Png_RegChange_16;
            //绘制注记地物
            this.barButtonItem_SelectAnnotation.Glyph = global::RalteTec.Desktop.Resources.Png_SelectAnnItem_16;
            // Annotation input, parameter change, and joining or splitting strings.
            this.barButtonItem_InputAnnotation.Glyph = global::RalteTec.Desktop.Resources.Png_InputAnnoDef_16;
            this.barButtonItem_ModifyAnnotationParameters.Glyph = global::RalteTec.Desktop.Resources.Png_AnnGraphe_16;
            this.barButtonItem_LinkString.Glyph = global::RalteTec.Desktop.Resources.Png_LinkString_16;
            this.barButtonItem_CutString.Glyph = global::RalteTec.Desktop.Resources.Png_CutString_16;
            //图元处理
            this.barButtonItem_MoveElement.Glyph = global::RalteTec.Desktop.Resources.Png_MoveElement_16;
            // Element move, copy, delete, array copy and the two mirror operations.
            this.barButtonItem_CopyElement.Glyph = global::RalteTec.Desktop.Resources.Png_CopyElement_16;
            this.barButtonItem_DeleteElement.Glyph = global::RalteTec.Desktop.Resources.Png_EditDelete_16;
            this.barButtonItem_CopyArray.Glyph = global::RalteTec.Desktop.Resources.Png_ArrayCopy_16;
            this.barButtonItem_SymmetryAxisMirror.Glyph = global::RalteTec.Desktop.Resources.Png_SymmetryMirror_16;
            this.barButtonItem_OriginMirror.Glyph = global::RalteTec.Desktop.Resources.Png_OriginMiirror_16;
            //绘制线状地物
            this.barSubItem_Tool_InputLine.Glyph = global::RalteTec.Desktop.Resources.Png_InputLine_16;
            // CaptionGlyph makes the sub-menu header show both its caption and its icon.
            this.barSubItem_Tool_InputLine.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // Each Tool item takes its icon from the main button of the same name, so both menus
            // always show the same picture.
            this.barButtonItem_Tool_BrokenLine.Glyph = this.barButtonItem_BrokenLine.Glyph;
            this.barButtonItem_Tool_SmoothCurve.Glyph = this.barButtonItem_SmoothCurve.Glyph;
            this.barButtonItem_Tool_OrthogonalLine.Glyph = this.barButtonItem_OrthogonalLine.Glyph;
            this.barButtonItem_Tool_ThreePointArc.Glyph = this.barButtonItem_ThreePointArc.Glyph;
            this.barButtonItem_Tool_CenterRadiusArc.Glyph = this.barButtonItem_CenterRadiusArc.Glyph;
            this.barButtonItem_Tool_RectangleLine.Glyph = this.barButtonItem_RectangleLine.Glyph;
            this.barButtonItem_Tool_ParallelogramLine.Glyph = this.barButtonItem_ParallelogramLine.Glyph;
            this.barButtonItem_Tool_CenterRadiusCircleLine.Glyph = this.barButtonItem_CenterRadiusCircleLine.Glyph;
            this.barButtonItem_Tool_InscribedCircleLine.Glyph = this.barButtonItem_InscribedCircleLine.Glyph;
            this.barButtonItem_Tool_CircumCircleLine.Glyph = this.barButtonItem_CircumCircleLine.Glyph;
            this.barButtonItem_Tool_EllipseLine.Glyph = this.barButtonItem_EllipseLine.Glyph;
            this.barButtonItem_Tool_DoubleLine.Glyph = this.barButtonItem_DoubleLine.Glyph;
            this.barButtonItem_Tool_OrthogonalRectangleLine.Glyph = this.barButtonItem_OrthogonalRectangleLine.Glyph;
            this.barButtonItem_Tool_ParallelLine.Glyph = this.barButtonItem_ParallelLine.Glyph;
            //绘制面状地物
            this.barSubItem_Tool_InputRegion.Glyph = global::RalteTec.Desktop.Resources.Png_InputRegion_16;
            // Region sub-menu header, set up the same way as the line sub-menu above.
            this.barSubItem_Tool_InputRegion.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItem_Tool_BrokenLineRegion.Glyph = this.barButtonItem_BrokenLineRegion.Glyph;
            this.barButtonItem_Tool_SmoothCurveRegion.Glyph = this.barButtonItem_SmoothCurveRegion.Glyph;
            this.barButtonItem_Tool_OrthogonalLineRegion.Glyph = this.barButtonItem_OrthogonalLineRegion.Glyph;
            this.barButtonItem_Tool_ThreePointArcRegion.Glyph = this.barButtonItem_ThreePointArcRegion.Glyph;
            this.barButtonItem_Tool_CenterRadiusArcRegion.Glyph = this.barButtonItem_CenterRadiusArcRegion.Glyph;
            this.barButtonItem_Tool_RectangleRegion.Glyph = this.barButtonItem_RectangleRegion.Glyph;
            this.barButtonItem_Tool_ParallelogramRegion.Glyph = this.barButtonItem_ParallelogramRegion.Glyph;
            this.barButtonItem_Tool_CenterRadiusCircleRegion.Glyph = this.barButtonItem_CenterRadiusCircleRegion.Glyph;
            this.barButtonItem_Tool_InscribedCircleRegion.Glyph = this.barButtonItem_InscribedCircleRegion.Glyph;
            this.barButtonItem_Tool_CircumCircleRegion.Glyph = this.barButtonItem_CircumCircleRegion.Glyph;
            this.barButtonItem_Tool_EllipseRegion.Glyph = this.barButtonItem_EllipseRegion.Glyph;
            // Unlike the other Tool items, this one copies a source button that is given no glyph
            // earlier in this method, so it receives whatever glyph that button already holds.
            this.barButtonItem_Tool_InputLineTopoToRegion.Glyph = this.barButtonItem_InputLineTopoToRegion.Glyph;
            this.barButtonItem_Tool_ManualTopologyRegion.Glyph = this.barButtonItem_ManualTopologyRegion.Glyph;
        }

        /// <summary>
        /// 将外接矩形的宽度或者高度转换为毫米长度。
        /// </summary>
        private double GetWP2MPDistance(double wp, bool bVertical)
        {
            // With no map control there is no transformation to use, so the input length is
            // returned unchanged.
            double d = wp;

            if (mapCtrl != null)
            {
                // Window pixel (0,0) is converted to logical coordinates and then to map
                // coordinates; a failed conversion falls back to the origin.
                Dot dot1 = CoordinateTran.Wp2Lp(mapCtrl.Transformation, (MapLayer)null, 0, 0);
                if (dot1 == null)
                {
                    dot1 = new Dot(0, 0);
                }

                Dot dot1mp = CoordinateTran.Lp2Mp(mapCtrl.Transformation, (MapLayer)null, dot1);
                if (dot1mp == null)
                {
                    dot1mp = new Dot(0, 0);
                }

                // Pixel (1,1) is converted the same way, so the difference between the two results
                // is the map length of one pixel along each axis.
                Dot dot2 = CoordinateTran.Wp2Lp(mapCtrl.Transformation, (MapLayer)null, 1, 1);
                if (dot2 == null)
                {
                    dot2 = new Dot(0, 0);
                }

                Dot dot2mp = CoordinateTran.Lp2Mp(mapCtrl.Transformation, (MapLayer)null, dot2);
                if (dot2mp == null)
                {
                    dot2mp = new Dot(0, 0);
                }

                //单位像素（毫米）长度
                if (bVertical)
                {
                    // The per-pixel map length is multiplied by the pixel count. For example, if
                    // pixels (0,0) and (1,1) map to Y 300.0 and 300.25, then 40 pixels give 40 *
                    // 0.25 = 10. The difference is not made absolute, so its sign follows the
                    // direction of the transform's axis.
                    d = wp * (dot2mp.Y - dot1mp.Y);
                }
                else
                {
                    // Horizontal case: the same calculation using the X difference.
                    d = wp * (dot2mp.X - dot1mp.X);
                }
            }

            return d;
        }

        /// <summary>
        /// 制作符号构件，返回符号构件
        /// </summary>
        public Symbol GetSymbol()
        {
            // Returns the form's symbol field itself, not a copy, so callers share the instance
            // the form is editing.
            return this.symbol;
        }
        /// <summary>
        /// 制作符号构件的外接矩形
        /// </summary>
        internal Rect FrameRect
        {
            // Returns a clone so callers cannot change the stored frame through the returned
            // reference; a null frame is returned as null.
            get
            {
                if (frmRect != null)
                {
                    return frmRect.Clone();
                }
                return frmRect;
            }
            set
            {
                // The incoming rectangle is cloned, so later changes to the caller's object do not
                // move the grid.
                if (value != null)
                {
                    frmRect = value.Clone();
                }
                else
                {
                    frmRect = value;
                }

                // Opens an edit-history entry named after the form's ToString() text and records
                // the active map's device environment before any layer is changed; End at the
                // bottom closes it.
                mapCtrl.EditHistory.Start(this.ToString());
                mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);

                // Builds 11 vertical and 11 horizontal guide lines, 22 in all, stored alternately
                // vertical then horizontal. For a frame from X 0 to 50, dx is 5 and the vertical
                // lines sit at X 0, 5, 10, ... 50.
                List<Dots> fishnetdts = new List<Dots>();
                double dx = (frmRect.XMax - frmRect.XMin) / 10;
                double dy = (frmRect.YMax - frmRect.YMin) / 10;
                for (int i = 0; i <= 10; i++)
                {
                    Dots xline = new Dots();
                    xline.Append(new Dot(frmRect.XMin + i * dx, frmRect.YMin));
                    xline.Append(new Dot(frmRect.XMin + i * dx, frmRect.YMax));

                    Dots yline = new Dots();
                    yline.Append(new Dot(frmRect.XMin, frmRect.YMin + i * dy));
                    yline.Append(new Dot(frmRect.XMax, frmRect.YMin + i * dy));

                    fishnetdts.Add(xline);
                    fishnetdts.Add(yline);
                }

                //修改构造线
                QueryDef gridquerydef = new QueryDef();
                gridquerydef.CursorType = SetCursorType.DynamicCursor;
                RecordSet gridrecset = gridLinCls.Select(gridquerydef);
                // Existing grid features are rewritten only when the class holds exactly 22
                // records, so each record can take one fishnet line by position. With any other
                // count the grid is left as it is, and only CalRange below still runs.
                if (gridrecset != null && gridLinCls.Count == fishnetdts.Count)
                {
                    int i = 0;
                    gridrecset.MoveFirst();
                    while (!gridrecset.IsEOF)
                    {
                        //收集要素操作数据，添加删除要素的操作数据
                        long updateGeomID = gridrecset.CurrentID;
                        // Before each Update, the current feature is appended to the edit history
                        // as a DELETE operation on its geometry, which gives the history the state
                        // as it was before the replacement.
                        VectorAtomOperData data = new VectorAtomOperData();
                        data.OperType = OperationType.DELETE;
                        data.OperDataType = OperationDataType.VECTOR_GEOM;
                        data.SetOperData(gridLinLayer, updateGeomID, true);
                        mapCtrl.EditHistory.Append(data);
                        // The record's geometry is replaced by fishnet line i in record order, so
                        // the order of records decides which guide line each feature receives.
                        IGeometry geometry = new GeoVarLine(fishnetdts[i]);
                        gridLinCls.Update(updateGeomID, geometry);
                        i++;
                        gridrecset.MoveNext();
                    }
                    // Releases the record set once the loop has ended.
                    gridrecset.Detach();
                }
                // Recomputes the class extent so it matches the new grid lines, including when no
                // update was made.
                gridLinCls.CalRange();

                //创建构造点
                if (symbol != null)
                {
                    SDot orgxy = symbol.GetOrgXY();
                    if (orgxy != null)
                    {
                        // Converts the symbol's origin into layer coordinates by multiplying by
                        // scale and dividing by 10000. For example, X 200 at scale 50 gives 200 *
                        // 50 / 10000 = 1.
                        double ddx = orgxy.X * scale / 10000.0;
                        double ddy = orgxy.Y * scale / 10000.0;

                        QueryDef ptquerydef = new QueryDef();
                        ptquerydef.CursorType = SetCursorType.DynamicCursor;
                        RecordSet ptrecset = pntCls.Select(ptquerydef);
                        // The construction point is moved only when the point class holds exactly
                        // one record; the loop handles that record and then leaves at the break.
                        if (ptrecset != null && pntCls.Count == 1)
                        {
                            ptrecset.MoveFirst();
                            while (!ptrecset.IsEOF)
                            {
                                //收集要素操作数据，替换要素的操作数据
                                long updateGeomID = ptrecset.CurrentID;
                                // Records the point's current state in the history as a DELETE
                                // operation before its geometry is replaced.
                                VectorAtomOperData data = new VectorAtomOperData();
                                data.OperType = OperationType.DELETE;
                                data.OperDataType = OperationDataType.VECTOR_ATTR;
                                data.SetOperData(pntLayer, updateGeomID, true);
                                mapCtrl.EditHistory.Append(data);
                                // The new point is built with Z set to 0 and wrapped in a
                                // one-point GeoPoints geometry.
                                Dot3D dot = new Dot3D(ddx, ddy, 0);
                                GeoPoints geometry = new GeoPoints();
                                geometry.Append(dot);
                                pntCls.Update(updateGeomID, geometry);
                                break;
                            }
                            ptrecset.Detach();
                        }
                        pntCls.CalRange();
                    }
                }

                // Closes the history entry opened at the top of the setter, after both the grid
                // and the point updates.
                mapCtrl.EditHistory.End();
            }
        }
        /// <summary>
        /// Moves the origin construction point to the symbol's current origin without touching the
        /// grid. It uses the same scale / 10000 conversion, the same single-record requirement and
        /// the same Start/End history bracket as the FrameRect setter.
        /// </summary>
        internal void UpdateSDot()
        {
            mapCtrl.EditHistory.Start(this.ToString());
            mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);

            //创建构造点
            if (symbol != null)
            {
                SDot orgxy = symbol.GetOrgXY();
                if (orgxy != null)
                {
                    // Same origin scaling as in FrameRect: origin times scale, divided by 10000.
                    double ddx = orgxy.X * scale / 10000.0;
                    double ddy = orgxy.Y * scale / 10000.0;

                    QueryDef ptquerydef = new QueryDef();
                    ptquerydef.CursorType = SetCursorType.DynamicCursor;
                    RecordSet ptrecset = pntCls.Select(ptquerydef);
                    // Does nothing unless exactly one construction point exists; the extent is
                    // recalculated in either case.
                    if (ptrecset != null && pntCls.Count == 1)
                    {
                        ptrecset.MoveFirst();
                        while (!ptrecset.IsEOF)
                        {
                            //收集要素操作数据，替换要素的操作数据
                            long updateGeomID = ptrecset.CurrentID;
                            // The old point is added to the history as a DELETE record before
                            // Update overwrites its geometry.
                            VectorAtomOperData data = new VectorAtomOperData();
                            data.OperType = OperationType.DELETE;
                            data.OperDataType = OperationDataType.VECTOR_ATTR;
                            data.SetOperData(pntLayer, updateGeomID, true);
                            mapCtrl.EditHistory.Append(data);
                            Dot3D dot = new Dot3D(ddx, ddy, 0);
                            GeoPoints geometry = new GeoPoints();
                            geometry.Append(dot);
                            pntCls.Update(updateGeomID, geometry);
                            break;
                        }
                        ptrecset.Detach();
                    }
                    pntCls.CalRange();
                }
            }
            // Closes the history entry even if there is no symbol, so each Start here has a
            // matching End.
            mapCtrl.EditHistory.End();
        }
        /// <summary>
        /// Flag for unsaved changes; it simply reads and writes the dirty field, and only the code
        /// that sets it decides what it means.
        /// </summary>
        internal bool Dirty
        {
            get
            {
                return dirty;
            }
            set
            {
                dirty = value;
            }
        }
        /// <summary>
        /// Exposes the scale factor that the construction-point code applies to symbol coordinates.
        /// </summary>
        internal double GetScale()
        {
            return scale;
        }
        /// <summary>
        /// Returns null when no system library is loaded; otherwise returns the library's color
        /// table.
        /// </summary>
        private ColorLibrary GetColorLib()
        {
            ColorLibrary colorLib = null;
            if (sysLib != null)
            {
                colorLib = sysLib.GetColorLibrary();
            }
            return colorLib;
        }
        /// <summary>
        /// Returns the form's symbol-library field as it is; it may be null.
        /// </summary>
        private SymbolLibrary GetSymbolLib()
        {
            return symLib;
        }
        /// <summary>
        /// Returns the system-library field; GetColorLib goes through this same field.
        /// </summary>
        private SystemLibrary GetSystemLib()
        {
            return sysLib;
        }
        /// <summary>
        /// Maps a symbol geometry type to its localized display name from resources. Point, line
        /// and region each have their own string; any other value gives an empty string.
        /// </summary>
        private string GetSymGeomTypeCh(SymbolGeomType type)
        {
            string csString = "";
            switch (type)
            {
                case SymbolGeomType.SYMBOLGEOMTYPE_PNT:
                    csString = Plugin.Properties.Resources.String_PntSymbol;
                    break;
                case SymbolGeomType.SYMBOLGEOMTYPE_LIN:
                    csString = Plugin.Properties.Resources.String_LineSymbol;
                    break;
                case SymbolGeomType.SYMBOLGEOMTYPE_REG:
                    csString = Plugin.Properties.Resources.String_RegSymbol;
                    break;
            }
            return csString;
        }
        /// <summary>
        /// Picks the gray number for a color-use mode: line color gives grayNo0, fill color gives
        /// grayNo1, fine color gives grayNo2. Any other mode falls back to grayNo0.
        /// </summary>
        private int GetgrayNo(SymbolItemColorUseMode mode)
        {
            int grayNo = this.grayNo0;
            switch (mode)
            {
                case SymbolItemColorUseMode.SYMITEMCOLORUSEMODE_LINECOLOR:
                    grayNo = this.grayNo0;
                    break;
                case SymbolItemColorUseMode.SYMITEMCOLORUSEMODE_FILLCOLOR:
                    grayNo = this.grayNo1;
                    break;
                case SymbolItemColorUseMode.SYMITEMCOLORUSEMODE_FINECOLOR:
                    grayNo = this.grayNo2;
                    break;
                default:
                    break;
            }
            return grayNo;
        }
        /// <summary>
        /// Inverts each RGB channel by subtracting it from 255; for example, (10, 200, 255) becomes
        /// (245, 55, 0).
        /// </summary>
        private Color ReverseColor(Color clr)
        {
            Color retColor = clr;
            byte r = (byte)(255 - retColor.R);
            byte g = (byte)(255 - retColor.G);
            byte b = (byte)(255 - retColor.B);
            // FromArgb with three arguments produces a fully opaque color, so any alpha in the
            // input is dropped.
            retColor = Color.FromArgb(r, g, b);
            return retColor;
        }
    }
}
