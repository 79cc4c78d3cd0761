/*
 * Shows decoration templates in a preview map and lets the user pick one by name or by
 * double-clicking. Init creates a frame store of four feature classes (region, line, point,
 * annotation), attaches each to a layer of a new Map, and has the map decoration draw into a
 * DataCanvas over those classes. InitUnit then scans the classes for records with a "name" field
 * and groups their ids and rectangles by that name into units, held in both a list and a
 * hashtable, while widening the overall mapRange. Selecting a name zooms to the unit and flashes
 * it. Delete and Refresh remove a unit's features by its stored ids, and Append draws a decoration
 * and indexes it; Append needs the canvas that Init creates.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Att;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 整饰模板面板
    /// </summary>
    internal class DecorationTemplateView
    {
        /// <summary>
        /// All features sharing one "name" value; oids is indexed like xclsList, and bound is the
        /// union of those features' rectangles.
        /// </summary>
        private class DecorationUnit
        {
            public string name = null;
            public Rect bound = null;
            /// <summary>
            /// One id list per class slot, so oids[1] holds ids from the line class.
            /// </summary>
            public List<Int64>[] oids = new List<Int64>[4];
            public DecorationUnit()
            {
                bound = new Rect();
                for (int i = 0; i < 4; ++i)
                    oids[i] = new List<Int64>();
            }
        }

        #region member
        private MapControl mapControl = null;//地图控件
        private FrameXcls frameXcls = null;
        /// <summary>
        /// Init fixes the order: 0 region, 1 line, 2 point, 3 annotation; the same index also
        /// selects the map layer when flashing.
        /// </summary>
        private IVectorCls[] xclsList = new IVectorCls[4];
        private DataCanvas dataCanvas = null;
        private MapDecoration mapDecoration = null;
        /// <summary>
        /// Starts inverted (minimums at MaxValue, maximums at MinValue) so the first rectangle
        /// compared replaces all four sides; while no feature is indexed it stays inverted and
        /// IsDotInRect rejects every point.
        /// </summary>
        private Rect mapRange = new Rect();//整体范围
        private List<DecorationUnit> decorationList = new List<DecorationUnit>();//系统中的整饰列表
        /// <summary>
        /// Maps a name to the same DecorationUnit objects held in decorationList; the list keeps
        /// scan order for hit testing, and the hash gives lookup by name.
        /// </summary>
        private Hashtable hashDecoration = new Hashtable();//使用hash法检索

        /// <summary>
        /// 当前选择项发生变更
        /// </summary>
        public event DecorationEventHandle2 DecorationSelected = null;
        #endregion

        #region Constructor
        public DecorationTemplateView()
        {
            this.mapControl = new MapControl();
            this.mapControl.Size = new System.Drawing.Size(100, 100);//用于抑制初始化错误
            this.mapControl.MouseDoubleClick += OnMouseDoubleClick;
            this.mapControl.SetFlashCount(4);//使用1-4的flashCnt

            this.frameXcls = new FrameXcls();
            this.mapRange.XMin = this.mapRange.YMin = double.MaxValue;
            this.mapRange.XMax = this.mapRange.YMax = double.MinValue;
        }
        #endregion

        #region Properties
        public Control Control
        {
            get
            {
                return this.mapControl;
            }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Returns false for a null decoration or when the frame classes cannot be created;
        /// otherwise builds the map, draws the decoration and rebuilds the unit index from scratch,
        /// and stores mapDecoration only at the end.
        /// </summary>
        public bool Init(MapDecoration mapDecoration)
        {
            if (null == mapDecoration)
                return false;

            if (!this.frameXcls.Create())
                return false;

            SFeatureCls regCls = this.frameXcls.GetReg();
            SFeatureCls linCls = this.frameXcls.GetLin();
            SFeatureCls pntCls = this.frameXcls.GetPnt();
            AnnotationCls annCls = this.frameXcls.GetAnn();
            this.xclsList[0] = regCls;
            this.xclsList[1] = linCls;
            this.xclsList[2] = pntCls;
            this.xclsList[3] = annCls;

            VectorLayer layerReg = new VectorLayer(VectorLayerType.VecReg);
            layerReg.Name = "Frame_Reg";
            layerReg.AttachData(regCls);
            VectorLayer layerLin = new VectorLayer(VectorLayerType.VecReg);
            layerLin.Name = "Frame_Lin";
            layerLin.AttachData(linCls);
            VectorLayer layerPnt = new VectorLayer(VectorLayerType.VecReg);
            layerPnt.Name = "Frame_Pnt";
            layerPnt.AttachData(pntCls);
            VectorLayer layerAnn = new VectorLayer(VectorLayerType.VecAnno);
            layerAnn.Name = "Frame_Ann";
            layerAnn.AttachData(annCls);

            // Layers are appended in xclsList order, so get_Layer(i) in FlashDecoration returns
            // the layer of class i.
            Map map = new Map();
            this.mapControl.ActiveMap = map;
            map.Append(layerReg);
            map.Append(layerLin);
            map.Append(layerPnt);
            map.Append(layerAnn);

            this.dataCanvas = new DataCanvas(regCls, linCls, pntCls, annCls);
            mapDecoration.Make(this.dataCanvas);//创建时候不能超出该范围，否则文字会排版出错

            // A null name makes InitUnit reset the list, hash and range and scan every record of
            // all four classes.
            this.InitUnit(null);

            this.mapDecoration = mapDecoration;

            return true;
        }

        /// <summary>
        /// Closes the frame classes and drops the reference; the unit list, hash, range and map
        /// layers are left as they are.
        /// </summary>
        public bool Clear()
        {
            this.frameXcls.Close();
            this.frameXcls = null;

            return true;
        }

        public void Refresh()
        {
            this.mapControl.TryRefresh();
        }

        public void Restore()
        {
            this.mapControl.Restore();
        }

        /// <summary>
        /// The getter always returns an empty string; the setter takes a decoration name and
        /// ignores names that are not indexed.
        /// </summary>
        public string Selected
        {
            get
            {
                return string.Empty;
            }
            set
            {
                if (this.hashDecoration.Contains(value))
                {
                    DecorationUnit unit = this.hashDecoration[value] as DecorationUnit;

                    //扩大一倍范围
                    Rect rect = new Rect();
                    // The bound is grown by half its size on each side, then clipped to mapRange:
                    // X 100..200 gives dx 50 and 50..250 before clipping.
                    double dx = (unit.bound.XMax - unit.bound.XMin) / 2;
                    double dy = (unit.bound.YMax - unit.bound.YMin) / 2;
                    rect.XMin = unit.bound.XMin - dx;
                    if (rect.XMin < this.mapRange.XMin) rect.XMin = this.mapRange.XMin;
                    rect.XMax = unit.bound.XMax + dx;
                    if (rect.XMax > this.mapRange.XMax) rect.XMax = this.mapRange.XMax;
                    rect.YMin = unit.bound.YMin - dy;
                    if (rect.YMin < this.mapRange.YMin) rect.YMin = this.mapRange.YMin;
                    rect.YMax = unit.bound.YMax + dy;
                    if (rect.YMax > this.mapRange.YMax) rect.YMax = this.mapRange.YMax;
                    // Both corners are converted with Mp2Dp before JumpTo; a failed conversion
                    // falls back to the point (0,0).
                    Dot p1 = CoordinateTran.Mp2Dp(this.mapControl.Transformation, (MapLayer)null, new Dot(rect.XMin, rect.YMin));
                    if (null == p1) p1 = new Dot(0, 0);
                    Dot p2 = CoordinateTran.Mp2Dp(this.mapControl.Transformation, (MapLayer)null, new Dot(rect.XMax, rect.YMax));
                    if (null == p2) p2 = new Dot(0, 0);
                    rect.XMin = p1.X;
                    rect.YMin = p1.Y;
                    rect.XMax = p2.X;
                    rect.YMax = p2.Y;

                    this.mapControl.JumpTo(rect);

                    this.FlashDecoration(unit);
                }
            }
        }

        /// <summary>
        /// Removes every stored feature id from its class, drops the unit from both indexes and
        /// recomputes mapRange from the remaining units; an unknown name does nothing.
        /// </summary>
        public void Delete(string strDecoration)
        {
            if (this.hashDecoration.Contains(strDecoration))
            {
                DecorationUnit unit = this.hashDecoration[strDecoration] as DecorationUnit;

                for (int i = 0; i < 4; ++i)
                {
                    int cnt = unit.oids[i].Count;
                    for (int j = 0; j < cnt; ++j)
                    {
                        this.xclsList[i].Delete(unit.oids[i][j]);
                    }
                }

                this.decorationList.Remove(unit);
                this.hashDecoration.Remove(strDecoration);

                // Unit bounds are unions of their feature rectangles, so this gives the same range
                // a full scan of the remaining units would.
                this.ReCalMapRange();

                this.mapControl.TryRefresh();
            }
        }

        /// <summary>
        /// Removes the old features as Delete does, then redraws through Append; mapRange is not
        /// recomputed, so it keeps the old extent and can only grow. A decoration whose name is not
        /// indexed is neither removed nor appended.
        /// </summary>
        public void Refresh(Decoration decoration)
        {
            if (null != decoration && this.hashDecoration.Contains(decoration.Name))
            {
                DecorationUnit unit = this.hashDecoration[decoration.Name] as DecorationUnit;

                for (int i = 0; i < 4; ++i)
                {
                    int cnt = unit.oids[i].Count;
                    for (int j = 0; j < cnt; ++j)
                    {
                        this.xclsList[i].Delete(unit.oids[i][j]);
                    }
                }

                this.decorationList.Remove(unit);
                this.hashDecoration.Remove(decoration.Name);

                //重新add
                this.Append(decoration);
            }
        }

        /// <summary>
        /// Recalculates the map decoration, when Init stored one, before drawing into the shared
        /// canvas; after a successful Make only records with this decoration's name are indexed
        /// again.
        /// </summary>
        public bool Append(Decoration decoration)
        {
            if (null == decoration) return false;

            if (null != this.mapDecoration)
                this.mapDecoration.Calculate();
            bool ret = decoration.Make(this.dataCanvas);
            if (ret)
            {
                this.InitUnit(decoration.Name);
                this.mapControl.TryRefresh();
            }

            // Returns false when the decoration is null or Make fails.
            return ret;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitUnit(string strDecoration)
        {
            // With a null name the whole index and range are reset; with a name only that entry is
            // removed, so the scan rebuilds it while mapRange keeps the extent of the other units.
            if (null == strDecoration)
            {
                this.decorationList.Clear();
                this.hashDecoration.Clear();
                this.mapRange.XMin = this.mapRange.YMin = double.MaxValue;
                this.mapRange.XMax = this.mapRange.YMax = double.MinValue;
            }
            else
            {
                if (this.hashDecoration.Contains(strDecoration))
                {
                    this.decorationList.Remove(this.hashDecoration[strDecoration] as DecorationUnit);
                    this.hashDecoration.Remove(strDecoration);
                }
            }

            DecorationUnit unit = null;
            for (int i = 0; i < 4; ++i)
            {
                int iNameIndex = -1;
                // A class with no fields, or with no field called exactly "name" (case-sensitive),
                // adds nothing to the index.
                Fields fields = this.xclsList[i].Fields;
                if (null != fields)
                {
                    int FieldNum = this.xclsList[i].Fields.Count;
                    for (int j = 0; j < FieldNum; ++j)
                    {
                        if (string.Compare("name", fields[j].FieldName) == 0)
                        {
                            iNameIndex = j;
                            break;
                        }
                    }
                    if (iNameIndex >= 0)
                    {
                        QueryDef queryDef = new QueryDef();
                        queryDef.CursorType = SetCursorType.WithoutSpatial;
                        // Without a name no filter is set, so every record of the class is
                        // returned.
                        if (strDecoration != null)
                        {
                            // Single quotes are doubled for the filter text: the name a'b becomes
                            // name = 'a''b'.
                            queryDef.Filter = string.Format("name = '{0}'", strDecoration.Replace("'", "''"));
                            queryDef.WithSpatial = false;
                        }
                        RecordSet attRs = this.xclsList[i].Select(queryDef);
                        if (null != attRs)
                        {
                            Record attRecord = null;
                            attRs.MoveFirst();
                            while (!attRs.IsEOF)
                            {
                                Int64 unitid = attRs.CurrentID;
                                // Records with an id of 0 or below are neither indexed nor counted
                                // in the range.
                                if (unitid > 0)
                                {
                                    attRecord = attRs.Att;
                                    string strName = attRecord.get_FldVal(iNameIndex) as string;
                                    Rect rect = this.xclsList[i].GetRect(unitid);
                                    // A name already seen in this class or an earlier one merges
                                    // into the existing unit, widening its bound and adding the id
                                    // under slot i.
                                    if (this.hashDecoration.Contains(strName))
                                    {
                                        unit = this.hashDecoration[strName] as DecorationUnit;
                                        if (unit.bound.XMin > rect.XMin) unit.bound.XMin = rect.XMin;
                                        if (unit.bound.YMin > rect.YMin) unit.bound.YMin = rect.YMin;
                                        if (unit.bound.XMax < rect.XMax) unit.bound.XMax = rect.XMax;
                                        if (unit.bound.YMax < rect.YMax) unit.bound.YMax = rect.YMax;
                                        unit.oids[i].Add(unitid);
                                    }
                                    else
                                    {
                                        unit = new DecorationUnit();
                                        unit.name = strName;
                                        // A new unit takes its first bound from the feature
                                        // rectangle.
                                        unit.bound = rect;
                                        unit.oids[i].Add(unitid);
                                        this.decorationList.Add(unit);
                                        this.hashDecoration[strName] = unit;
                                    }

                                    //计算整体范围
                                    if (mapRange.XMin > rect.XMin) mapRange.XMin = rect.XMin;
                                    if (mapRange.YMin > rect.YMin) mapRange.YMin = rect.YMin;
                                    if (mapRange.XMax < rect.XMax) mapRange.XMax = rect.XMax;
                                    if (mapRange.YMax < rect.YMax) mapRange.YMax = rect.YMax;
                                }

                                attRs.MoveNext();
                            }

                            // The record set is detached once its records have all been read.
                            attRs.Detach();
                        }
                    }
                }//end of the fields is not null
            }
        }

        /// <summary>
        /// 点是否属于矩形
        /// </summary>
        private bool IsDotInRect(double x, double y, Rect rect)
        {
            // Edges count as inside; an inverted rectangle such as an empty mapRange rejects every
            // point.
            if (x < rect.XMin || x > rect.XMax) return false;
            if (y < rect.YMin || y > rect.YMax) return false;

            return true;
        }

        /// <summary>
        /// 矩形是否属于指定矩形
        /// </summary>
        private bool IsRectInRect(Rect rect, Rect rectRef)
        {
            // Uses strict comparisons, so equal rectangles, or ones that share an edge, do not
            // count as inside each other.
            return (rect.XMin > rectRef.XMin && rect.XMax < rectRef.XMax
                && rect.YMin > rectRef.YMin && rect.YMax < rectRef.YMax);
        }

        /// <summary>
        /// Returns the squared distance, which orders points the same way as the true distance:
        /// (0,0) to (3,4) gives 25.
        /// </summary>
        private double Length(double x1, double y1, double x2, double y2)
        {
            return (x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2);
        }

        /// <summary>
        /// With no units left the range stays inverted, so later double-clicks are ignored.
        /// </summary>
        private void ReCalMapRange()
        {
            this.mapRange.XMin = this.mapRange.YMin = double.MaxValue;
            this.mapRange.XMax = this.mapRange.YMax = double.MinValue;
            int cnt = this.decorationList.Count;
            for (int i = 0; i < cnt; ++i)
            {
                if (mapRange.XMin > this.decorationList[i].bound.XMin) this.mapRange.XMin = this.decorationList[i].bound.XMin;
                if (mapRange.YMin > this.decorationList[i].bound.YMin) this.mapRange.YMin = this.decorationList[i].bound.YMin;
                if (mapRange.XMax < this.decorationList[i].bound.XMax) this.mapRange.XMax = this.decorationList[i].bound.XMax;
                if (mapRange.YMax < this.decorationList[i].bound.YMax) this.mapRange.YMax = this.decorationList[i].bound.YMax;
            }
        }

        /// <summary>
        /// 闪烁整饰
        /// </summary>
        private void FlashDecoration(DecorationUnit decoration)
        {
            // Any earlier flash is stopped and its focus ids cleared before new focus ids are pushed.
            this.mapControl.EndFlash();
            this.mapControl.ClearFocusData();
            
            for (int i = 0; i < xclsList.Length; ++i)
            {
                // Layer i holds the features of class i, so the ids in oids[i] are pushed with
                // that layer.
                MapLayer layer = this.mapControl.ActiveMap.get_Layer(i);
                int cnt = decoration.oids[i].Count;
                for (int j = 0; j < cnt; ++j)
                {
                    this.mapControl.PushFocusData(layer, decoration.oids[i][j]);
                }
            }

            // Flashing uses the count set in the constructor.
            this.mapControl.StartFlash();
        }
        #endregion

        #region Event
        /// <summary>
        /// Converts the click from window to map coordinates; a click outside mapRange returns
        /// after focus is cleared.
        /// </summary>
        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.mapControl.ClearFocusData();

            double x = 0, y = 0;
            Dot dot = CoordinateTran.Wp2Lp(this.mapControl.Transformation, (MapLayer)null, e.X, e.Y);
            if (null == dot) dot = new Dot(0, 0);
            x = dot.X;
            y = dot.Y;

            if (!this.IsDotInRect(x, y, this.mapRange)) return;

            DecorationUnit selected = null;
            IEnumerator enumerator = this.decorationList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                DecorationUnit decorationUnit = enumerator.Current as DecorationUnit;
                if (this.IsDotInRect(x, y, decorationUnit.bound))
                {
                    // The first unit hit is taken; a later hit replaces it when it lies strictly
                    // inside the current one, is ignored when the current one lies inside it, and
                    // otherwise wins only if its centre is nearer. Clicking at (5,5) with centres
                    // at (0,0) and (6,6) gives 50 against 2, so the second is chosen; equal
                    // distances keep the earlier unit.
                    if (null == selected)
                        selected = decorationUnit;
                    else
                    {
                        if (!IsRectInRect(selected.bound, decorationUnit.bound))
                        {
                            if (IsRectInRect(decorationUnit.bound, selected.bound))
                                selected = decorationUnit;
                            else
                            {
                                if (Length(x, y, ((selected.bound.XMin + selected.bound.XMax) / 2), ((selected.bound.YMin + selected.bound.YMax) / 2))
                                    > Length(x, y, ((decorationUnit.bound.XMin + decorationUnit.bound.XMax) / 2), ((decorationUnit.bound.YMin + decorationUnit.bound.YMax) / 2)))
                                    selected = decorationUnit;
                            }
                        }
                    }
                }
            }

            if (null != selected)
            {
                // Listeners get the unit's name before its features start flashing.
                if (null != this.DecorationSelected)
                    this.DecorationSelected(this, selected.name);
                this.FlashDecoration(selected);
            }
        }
        #endregion
    }
}
