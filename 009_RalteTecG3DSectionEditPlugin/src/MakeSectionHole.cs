/*
 * Lets the user draw a closed outline on the map and splits the region features of the active
 * region layer along it, recolouring the pieces that fall inside the outline. Mouse presses and
 * releases collect vertices in logical coordinates into Line, and a right-button release finishes
 * the shape. PostRefresh and mouse moves draw the outline and its rubber-band segments with XOR
 * pens. DoAdd opens the layer's feature class, picks the regions the outline hits through
 * CalSelRegElem, and splits each one. Each split is recorded by topSfcls_CallBackEvent inside an
 * EditHistory Start/End bracket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using System.Drawing;
using Color = System.Drawing.Color;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.G3DMappingBase;
using RalteTec.G3DMapping.Com;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// Drawing state lives in bCatch and Line, and the tool's handlers read and reset both.
    /// </summary>
    public class MakeSectionHole : GISBasTool
    {
        /// <summary>
        /// In the mouse handlers this is only checked for null before a point is handled; the
        /// drawing itself goes through EditXORDraw on the control's display.
        /// </summary>
        Graphics graphics2D;
        MapControl control;
        /// <summary>
        /// The active layer of region geometry type, fetched once in the constructor; when it is
        /// null, DoAdd returns at once.
        /// </summary>
        GMSimpleLayer Activelayer;
        IApplication App;
        Point oldPnt;
        Pen pen;
        /// <summary>
        /// Becomes true on a left press and false on a right-button finish or a left double click.
        /// While it is true, releases add vertices, moves draw rubber bands and the context menu is
        /// held back.
        /// </summary>
        public bool bCatch;
        List<Point> Pnts;
        /// <summary>
        /// Outline vertices in logical coordinates. OnMouseUp repeats the first vertex at the end
        /// before calling DoAdd, so the shape passed on is closed.
        /// </summary>
        public Dots Line;
        public MakeSectionHole(IApplication app)
        {
            App = app;
            control = (MapControl)(GMRunTime.GetMapControl(App, CtrlType.GMW_BASECTRL));
            GMRunTime.SetEditControl(App, CtrlType.GMW_BASECTRL);
            graphics2D = Graphics.FromHwnd(control.ViewHandle);
            pen = new Pen(Color.Blue);
            Pnts = new List<Point>();
            Line = new Dots();
            bCatch = false;
            control.MouseWheelZoom = true;
            // After every map refresh the segments drawn so far are painted again, so the outline
            // stays visible while the user zooms or pans.
            control.PostRefresh += new MapControl.PostRefreshEventHandle(control_PostRefresh);

            //取得活动图层
            Activelayer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.GT_Region);
        }
        void control_PostRefresh(object sender, EventArgs e)
        {
            DrawLine();
        }
#region 基本方法

        /// <summary>
        /// Returning 1 while drawing keeps the right-button release that ends the outline from also
        /// opening the context menu.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (bCatch)
            {
                return 1;
            }
            else
                return base.OnContextMenu(X, Y);
        }
        /// <summary>
        /// A left double click throws away the outline being drawn; the refresh then repaints the
        /// map without it.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Pnts.Clear();
                bCatch = false;
                Line.Clear();
                this.control.Refresh();
            }
            return base.OnMouseDbClick(sender, e);
        }
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The press position is stored for every button, but only the left button starts a
            // drawing.
            oldPnt.X = e.X;
            oldPnt.Y = e.Y;
            if (e.Button == MouseButtons.Left)
            {
                bCatch = true;
            }
            return base.OnMouseDown(sender, e);
        }
        /// <summary>
        /// Needs Line to be already closed, with its first vertex repeated at the end. It does
        /// nothing unless the active layer exists and its URL is of region type.
        /// </summary>
        public void DoAdd()
        {
            if (null == Activelayer)//非切分的图层
                return;

            if (null == Activelayer.m_mapLayer)
            {
                return;
            }

            SFeatureCls sfCls = new SFeatureCls();
            if (Activelayer.m_mapLayer == null)
            {
                return;
            }

            // Only a region feature class can be split, so any other layer type leaves the map
            // unchanged.
            if (!ComFunClass.ISURLThisType(Activelayer.m_mapLayer.URL, GeomType.GT_Region))
            {
                return;
            }

            // Start/End bracket the splits into one undoable edit. The map environment is added
            // here and removed after End, and both run even if Open fails.
            control.EditHistory.Start(this.ToString());

            control.EditHistory.AppendDevEnv(control.ActiveMap.Handle);

            //打开实体类
            if (sfCls.Open(Activelayer.m_mapLayer.URL)==true)
            {
                //构造拓扑剪切对象
                TopoSFCls topSfcls = new TopoSFCls(sfCls);

                // Each change the splitter makes comes back through this callback, which adds it
                // to the edit history.
                topSfcls.CallBackEvent += new CallBackHandle(topSfcls_CallBackEvent);

                // The one line geometry serves both to select the hit regions and as the cutting
                // line.
                GeoVarLine geoDot = new GeoVarLine(this.Line);

                //计算命中的实体对象
                List<long> regIDs = CalSelRegElem(sfCls, geoDot);

                List<GeomInfo> InfoArr = new List<GeomInfo>();

                // Each hit region is split on its own, through a one-element ID list.
                foreach (long OID in regIDs)
                {
                    ObjectIDs newRegIDs = new ObjectIDs();
                    ObjectIDs spaRegIDs = new ObjectIDs();
                    ObjectID geoOID = new ObjectID();
                    geoOID.Int64Val = OID;
                    spaRegIDs.Append(geoOID);

                    // The info is read before the split, so every resulting piece is given the
                    // source region's attributes.
                    GeomInfo gInfo = sfCls.GetInfo(OID);
                    topSfcls.SpliteRegion(spaRegIDs, geoDot, out newRegIDs);

                    RalteTec.GeoObjects.Geometry.Rect rect = geoDot.CalRect();

                    long newID = 0;

                    RegInfo pRegInfo = gInfo as RegInfo;

                    for (int i = 0; i < newRegIDs.Count; i++)
                    {
                        newID = newRegIDs.GetItem(i).Int64Val;

                        Rect q = sfCls.GetRect(newID);

                        // A piece whose bounding box fits inside the outline's box, with a
                        // tolerance of 0.0001, is taken as the hole and gets a new fill colour;
                        // other pieces keep the source info. For example, with an outline box of X
                        // 10..20, a piece with XMin 10.00005 passes, while one with XMax 25 fails.
                        if ((q.XMax <= rect.XMax + 0.0001) && (q.XMin >= rect.XMin - 0.0001) && (q.YMax <= rect.YMax + 0.0001) && (q.YMin >= rect.YMin - 0.0001))
                        {
                            // The same RegInfo object from GetInfo is used on every pass; its fill
                            // colour is put back after the update, so every piece starts from the
                            // source colour.
                            pRegInfo = gInfo as RegInfo;
                            var srcFillClr = pRegInfo.FillClr;

                            // The colour is shifted by 2, and by 2 more if that lands on 8 or 9.
                            // For example, 3 becomes 5, 6 becomes 8 and then 10, and 7 becomes 9
                            // and then 11.
                            pRegInfo.FillClr = pRegInfo.FillClr + 2;

                            if (pRegInfo.FillClr == 8 || pRegInfo.FillClr == 9)
                            {
                                pRegInfo.FillClr = pRegInfo.FillClr + 2;
                            }

                            sfCls.UpdateInfo(newID, pRegInfo);
                            pRegInfo.FillClr = srcFillClr;
                        }
                        else
                            sfCls.UpdateInfo(newID, pRegInfo);

                    }
                }

                // The feature class is only closed when Open succeeded, because there is nothing
                // to close otherwise.
                sfCls.Close();
            }


            control.EditHistory.End();

            control.EditHistory.DeleteDevEnv(control.ActiveMap.Handle);

            control.TryRefresh();
        }
        /// <summary>
        /// Returns the IDs of polygon or multi-polygon features that intersect, contain or overlap
        /// the outline within the edit clean radius. The IDs come in recordset order.
        /// </summary>
        private List<long> CalSelRegElem(SFeatureCls sfcls, GeoVarLine anyLine)
        {
            EditDefParam defParam = new EditDefParam();
            // The clean radius from the edit parameters is the tolerance used by every geometry
            // test below.
            control.GisEnvironment.GetEditParam(ref defParam);

            List<long> selectOIDs = new List<long>();
            if (null != sfcls)
            {
                // 按指定线获取矩形范围
                Rect rect = anyLine.CalRect();

                QueryDef queryDef = new QueryDef();

                // Intersect returns every feature meeting the outline's bounding box, so a region
                // larger than that box, holding the outline, is a candidate too.
                queryDef.SetRect(rect, GeoDataBase.SpaQueryMode.Intersect);
                // The records are only read and never changed, so a read-only cursor is enough.
                queryDef.CursorType = SetCursorType.SetCursorType_ReadOnly;


                RecordSet recordset = sfcls.Select(queryDef);

                if (null != recordset)
                {
                    recordset.MoveFirst();
                    while (false == recordset.IsEOF)
                    {
                        // 取每个对象
                        long OID = recordset.CurrentID;

                        //取出几何对象类型
                        GeometryType geoType = sfcls.GetGeometryType(OID);
                        if (geoType == GeometryType.GeoPolygon)
                        {
                            GeoPolygon geoReg = (sfcls.GetGeometry(OID) as GeoPolygon);

                            if (geoReg.Intersects(anyLine, defParam.CleanRadius) || geoReg.Contains(anyLine, defParam.CleanRadius) || geoReg.Overlaps(anyLine, defParam.CleanRadius))
                                selectOIDs.Add(OID);
                        }
                        else if (geoType == GeometryType.GeoPolygons)
                        {
                            GeoPolygons geoRegs = (sfcls.GetGeometry(OID) as GeoPolygons);

                            if (null != geoRegs)
                            {
                                int regCount = geoRegs.Count;

                                // A multi-part feature is added once, when its first matching part
                                // is found; the break keeps its ID from being added twice.
                                for (int index = 0; index < regCount; index++)
                                {
                                    GeoPolygon geoReg = geoRegs[index];

                                    if (null != geoReg)
                                    {
                                        if (geoReg.Intersects(anyLine, defParam.CleanRadius) || geoReg.Contains(anyLine, defParam.CleanRadius) || geoReg.Overlaps(anyLine, defParam.CleanRadius))
                                        {
                                            selectOIDs.Add(OID);
                                            break;
                                        }
                                    }
                                }
                            }

                        }
                        recordset.MoveNext();
                    }
                    // The recordset is detached after the walk, so the cursor is released before
                    // the caller splits the features.
                    recordset.Detach();
                }


            }
            return selectOIDs;
        }
        /// <summary>
        /// A negative nop discards the pending history data and returns 1. Any other value adds an
        /// operation of that type for oid to the history and returns 0.
        /// </summary>
        private int topSfcls_CallBackEvent(SFeatureCls sfcls, long oid, short nop)
        {
            short nState = 0;


            if (nop < 0)
            {
                control.EditHistory.RemovePreData();
                nState = 1;
            }
            else
            {
                if (null != sfcls)
                {
                    // The layer's data connection is reset before every recorded operation.
                    Activelayer.m_mapLayer.DetachData();
                    Activelayer.m_mapLayer.ConnectData();


                    MapLayer mapLayer = Activelayer.m_mapLayer;

                    control.EditHistory.AppendDevEnv(mapLayer.Handle);


                    if (null != mapLayer)
                    {


                        VectorAtomOperData atomOperData = new VectorAtomOperData();

                        // The callback's code is cast straight to OperationType, so its value must
                        // match that enum.
                        atomOperData.OperType = (OperationType)nop;

                        atomOperData.OperDataType = OperationDataType.OPERDATATYPE_ClsSome;

                        atomOperData.SetOperData(mapLayer, oid, true);

                        control.EditHistory.Append(atomOperData);

                    }



                }
            }

            return nState;
        }
        /// <summary>
        /// Returns the active layer only when its data has the same handle as sfcls, and null
        /// otherwise.
        /// </summary>
        private MapLayer GetLayerBySfcls(SFeatureCls sfcls)
        {
            if (Activelayer == null)
            {
                return null;
            }

            if (null != sfcls)
            {

                if (null != (Activelayer.m_mapLayer as MapLayer))
                {
                    IBasCls eleSfcls = (Activelayer.m_mapLayer as MapLayer).GetData();

                    if (null != eleSfcls && eleSfcls.Handle == sfcls.Handle)
                        return (Activelayer.m_mapLayer as MapLayer);

                }


            }

            return null;
        }
        /// <summary>
        /// Follows the same steps as topSfcls_CallBackEvent, but takes an int ID, has no return
        /// value and reads the layer's feature class again.
        /// </summary>
        public void SpitCallBack(SFeatureCls sfcls0, int oid, short nop)
        {
            if (nop < 0)
            {
                control.EditHistory.RemovePreData();

            }
            else
            {
                Activelayer.m_mapLayer.DetachData();
                Activelayer.m_mapLayer.ConnectData();

                MapLayer mapLayer = Activelayer.m_mapLayer;
                SFeatureCls sfcls = (mapLayer.GetData()) as SFeatureCls;
                control.EditHistory.AppendDevEnv(mapLayer.Handle);
                if (null != mapLayer)
                {
                    VectorAtomOperData atomOperData = new VectorAtomOperData();

                    atomOperData.OperType = (OperationType)nop;

                    atomOperData.OperDataType = OperationDataType.OPERDATATYPE_ClsSome;

                    atomOperData.SetOperData(mapLayer, oid, true);

                    control.EditHistory.Append(atomOperData);
                }
            }
        }
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // A right release while drawing ends the outline. Three clicks give four dots once the
            // first vertex is repeated, which is enough for DoAdd.
            if (e.Button == MouseButtons.Right && bCatch)//结束剖面
            {
                bCatch = false;
                // Two vertices or fewer cannot enclose an area, so the outline is dropped without
                // editing.
                if (Line.Count <= 2)
                {
                    Line.Clear();
                    this.control.Refresh();
                    return base.OnMouseUp(sender, e);
                }
                Line.Append(Line.GetItem(0));
                DoAdd();
                Line.Clear();
                this.control.Refresh();
            }

            // While drawing, a release of any button other than the finishing right one adds a
            // vertex here.
            if (bCatch == false)
            {
                return base.OnMouseUp(sender, e);
            }
            if (null == graphics2D)
            {
                return 0;
            }
            double x = 0;
            double y = 0;
            // Window pixels are converted to logical map coordinates, the same units Line and
            // DoAdd use.
            control.Transformation.WpToLp(e.X, e.Y, ref x, ref y);

            Dot newDot = new Dot(x, y);
            Line.Append(newDot);
            oldPnt = new Point(e.X, e.Y);
            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Draws the segments between consecutive vertices, without the closing segment. With fewer
        /// than two vertices there is nothing to join, so it draws nothing.
        /// </summary>
        private void DrawLine()
        {
            if (Line.Count < 2)
                return;

            EditXORDraw xordraw = new EditXORDraw(control.Display);
            xordraw.Begin();

            xordraw.SetPen(1, 5);
            xordraw.SetUnitMode(UnitMode.UM_Logic);
            for (int i = 0; i < Line.Count - 1; i++)
            {
                xordraw.DrawLine(Line.GetItem(i), Line.GetItem(i + 1), false);
            }

            xordraw.EndNoBlt();

            return;
        }
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {

            return base.OnMouseWheel(sender, e);
        }
        /// <summary>
        /// While drawing with at least one vertex, it draws a rubber band from the last vertex to
        /// the cursor. From two vertices on, it also draws one from the first vertex, which
        /// previews the closed shape. It returns 0 without calling the base handler.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (bCatch == false)
            {
                return base.OnMouseMove(sender, e);
            }

            if (null == graphics2D)
            {
                return 0;
            }

            if (Line.Count >= 1)
            {
                
                // The refresh comes first, and its PostRefresh redraws the fixed segments before
                // this move's rubber bands are drawn.
                control.TryRefresh();
                EditXORDraw xordraw = new EditXORDraw(control.Display);

                xordraw.Begin();
                xordraw.SetPen(1, 5);
                xordraw.SetUnitMode(UnitMode.UM_Logic);

                double logicX = 0;
                double logicY = 0;
                double dx = 0;
                double dy = 0;
                logicX = Line.GetItem(Line.Count - 1).X;
                logicY = Line.GetItem(Line.Count - 1).Y;
              
                control.Transformation.WpToLp(e.X, e.Y, ref dx, ref dy);

                xordraw.DrawLine(new Dot(logicX, logicY), new Dot(dx, dy), false);

                if (Line.Count >= 2)
                {
                    logicX = Line.GetItem(0).X;
                    logicY = Line.GetItem(0).Y;
                    xordraw.DrawLine(new Dot(logicX, logicY), new Dot(dx, dy), false);
                }

                xordraw.EndNoBlt();


            }
            return 0;
        }

#endregion

    }
}
