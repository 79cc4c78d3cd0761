// Stand-in for the GIS SDK's vector symbol: its drawing items in order and its origin, over the symbol's kind and numbers.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class VectorSymbol : Symbol
    {
        private System.Collections.Generic.List<SymbolItem> items = new System.Collections.Generic.List<SymbolItem>();
        public VectorSymbol(SymbolGeomType geomType)
        {
            GeomType = geomType;
        }
        /// <summary>Adds a drawing item; its index.</summary>
        public int Append(SymbolItem psym)
        {
            items.Add(psym);
            return items.Count - 1;
        }
        /// <summary>A copy with its own list of the same items.</summary>
        public VectorSymbol Clone()
        {
            var copy = (VectorSymbol)MemberwiseClone();
            copy.items = items.ConvertAll(i => i == null ? null : i.Clone());
            copy.SetOrgXY(new SDot { X = GetOrgXY().X, Y = GetOrgXY().Y });
            return copy;
        }
        public void Dispose()
        {
        }
        public SymbolItem GetItem(int i)
        {
            return i >= 0 && i < items.Count ? items[i] : null;
        }
        public new SDot GetOrgXY()
        {
            return base.GetOrgXY();
        }
        /// <summary>Moves the item one place towards the end (drawn later).</summary>
        public void MoveDown(int nNodeIndex)
        {
            MoveTo(nNodeIndex, nNodeIndex + 1);
        }
        public void MoveTo(int fromIndex, int toIndex)
        {
            if (fromIndex < 0 || fromIndex >= items.Count || toIndex < 0 || toIndex >= items.Count)
                return;
            SymbolItem item = items[fromIndex];
            items.RemoveAt(fromIndex);
            items.Insert(toIndex, item);
        }
        public void MoveToBottom(int nNodeIndex)
        {
            MoveTo(nNodeIndex, items.Count - 1);
        }
        public void MoveToTop(int nNodeIndex)
        {
            MoveTo(nNodeIndex, 0);
        }
        public void MoveUp(int nNodeIndex)
        {
            MoveTo(nNodeIndex, nNodeIndex - 1);
        }
        public void RemoveAll()
        {
            items.Clear();
        }
        public new void SetOrgXY(SDot orgDot)
        {
            base.SetOrgXY(orgDot);
        }
        /// <summary>
        /// Writes the items as features in the frame (symbol units 0..10000 a side span the frame): lines, arcs and hollow
        /// circles to the line class, polygons and filled circles to the region class, texts and glyphs to the annotation
        /// class, each with its colour and pen modes in the fields ColorMode/PenWidthMode. The ids are one per item, in
        /// item order, 0 in the arrays of the other two classes.
        /// </summary>
        public static void SymbolToXcls(VectorSymbol symbol, RalteTec.GeoObjects.Geometry.Rect frmRect, RalteTec.GeoDataBase.SFeatureCls tmpLinCls, RalteTec.GeoDataBase.SFeatureCls tmpRegCls, RalteTec.GeoDataBase.AnnotationCls tmpAnnCls, out long[] linIds, out long[] regIds, out long[] annIds, double dispScale)
        {
            int n = symbol == null ? 0 : symbol.Count;
            linIds = new long[n];
            regIds = new long[n];
            annIds = new long[n];
            double sx = (frmRect.XMax - frmRect.XMin) / 10000, sy = (frmRect.YMax - frmRect.YMin) / 10000;
            System.Func<double, double, RalteTec.GeoObjects.Geometry.Dot3D> at = (x, y) => new RalteTec.GeoObjects.Geometry.Dot3D(frmRect.XMin + x * sx, frmRect.YMin + y * sy, 0);
            for (int i = 0; i < n; i++)
            {
                SymbolItem item = symbol.GetItem(i);
                var dots = new RalteTec.GeoObjects.Geometry.Dots3D();
                bool region = false;
                if (item is PolyLinSymbolItem || item is PolygonSymbolItem)
                {
                    region = item is PolygonSymbolItem;
                    foreach (SDot d in region ? ((PolygonSymbolItem)item).GetDots() : ((PolyLinSymbolItem)item).GetDots())
                        dots.Append(at(d.X, d.Y));
                }
                else if (item is ArcSymbolItem || item is CircleSymbolItem)
                {
                    var arc = item as ArcSymbolItem;
                    var circle = item as CircleSymbolItem;
                    SDot c = arc != null ? arc.Center : circle.Center;
                    double r = arc != null ? arc.Radius : circle.Radius;
                    double a0 = arc != null ? arc.BeginAngle : 0, a1 = arc != null ? arc.EndAngle : 360;
                    if (a1 < a0)
                        a1 += 360;
                    region = circle != null && circle.IsFill;
                    const int steps = 36;
                    for (int k = 0; k <= steps; k++)
                    {
                        double a = (a0 + (a1 - a0) * k / steps) * System.Math.PI / 180;
                        dots.Append(at(c.X + r * System.Math.Cos(a), c.Y + r * System.Math.Sin(a)));
                    }
                }
                if (item is AnnSymbolItem || item is TTFSymbolItem)
                {
                    var rec = new RalteTec.GeoObjects.Att.Record(tmpAnnCls.Fields);
                    SetModes(rec, item);
                    RalteTec.GeoObjects.Geometry.GeoAnno anno;
                    var info = new RalteTec.GeoObjects.Info.TextAnnInfo { Color = item.IntrinsicClr };
                    var ann = item as AnnSymbolItem;
                    if (ann != null)
                    {
                        var annInfo = ann.Info as RalteTec.GeoObjects.Info.TextAnnInfo;
                        if (annInfo != null)
                        {
                            info.Height = annInfo.Height;
                            info.Width = annInfo.Width;
                        }
                        info.Color = item.IntrinsicClr;
                        RalteTec.GeoObjects.Geometry.Dot3D p = at(ann.Position.X, ann.Position.Y);
                        anno = new RalteTec.GeoObjects.Geometry.TextAnno { AnchorDot = new RalteTec.GeoObjects.Geometry.Dot(p.X, p.Y), Text = System.Convert.ToString(ann.Ann), AnnType = RalteTec.GeoObjects.AnnType.AnnText };
                    }
                    else
                    {
                        var ttf = (TTFSymbolItem)item;
                        RalteTec.GeoObjects.Geometry.Dot3D p = at(ttf.AnchorPoint.X, ttf.AnchorPoint.Y);
                        anno = new RalteTec.GeoObjects.Geometry.ImageAnno { AnchorDot = new RalteTec.GeoObjects.Geometry.Dot(p.X, p.Y), AnnType = RalteTec.GeoObjects.AnnType.enumDIRIMAGEANNO, Height = (int)System.Math.Round(ttf.FontHei * sy), Width = (int)System.Math.Round(ttf.FontWid * sx) };
                        rec.set_FldVal("PenWidth", item.IntrinsicPenWid);
                        rec.set_FldVal("Color", item.IntrinsicClr);
                        rec.set_FldVal("FontName", System.Convert.ToString(ttf.FontName));
                        rec.set_FldVal("CodeChar", System.Convert.ToInt32(ttf.CharCode ?? 0));
                    }
                    annIds[i] = tmpAnnCls.Append(anno, rec, info);
                }
                else if (dots.Count > 0)
                {
                    var line = new RalteTec.GeoObjects.Geometry.GeoLines();
                    line.Append(new RalteTec.GeoObjects.Geometry.GeoVarLine(dots));
                    if (region)
                    {
                        var rec = new RalteTec.GeoObjects.Att.Record(tmpRegCls.Fields);
                        SetModes(rec, item);
                        var polygon = new RalteTec.GeoObjects.Geometry.GeoPolygon();
                        polygon.Append(line);
                        regIds[i] = tmpRegCls.Append(polygon, rec, new RalteTec.GeoObjects.Info.RegInfo { FillClr = item.IntrinsicClr, OutPenW = (float)item.IntrinsicPenWid });
                    }
                    else
                    {
                        var rec = new RalteTec.GeoObjects.Att.Record(tmpLinCls.Fields);
                        SetModes(rec, item);
                        var info = new RalteTec.GeoObjects.Info.LinInfo();
                        info.OutClr[0] = item.IntrinsicClr;
                        info.OutPenW[0] = (float)item.IntrinsicPenWid;
                        linIds[i] = tmpLinCls.Append(line, rec, info);
                    }
                }
            }
        }

        private static void SetModes(RalteTec.GeoObjects.Att.Record rec, SymbolItem item)
        {
            rec.set_FldVal("ColorMode", (int)item.ColorUseMode);
            rec.set_FldVal("PenWidthMode", (int)item.PenWidthUseMode);
        }

        public void Update(int index, SymbolItem symItem)
        {
            if (index >= 0 && index < items.Count)
                items[index] = symItem;
        }
        /// <summary>Appends to the symbol every feature of the classes, in the frame of their joint range (made square); false when there is none.</summary>
        public static bool XclsToSymbol(System.Collections.Generic.List<RalteTec.GeoDataBase.SFeatureCls> linregcls, System.Collections.Generic.List<RalteTec.GeoDataBase.AnnotationCls> anncls, object arg3, VectorSymbol newSym)
        {
            var classes = new System.Collections.Generic.List<RalteTec.GeoDataBase.IVectorCls>();
            var ids = new System.Collections.Generic.List<long>();
            var all = new System.Collections.Generic.List<RalteTec.GeoDataBase.IVectorCls>();
            if (linregcls != null)
                all.AddRange(linregcls);
            if (anncls != null)
                all.AddRange(anncls);
            RalteTec.GeoObjects.Geometry.Rect range = null;
            foreach (RalteTec.GeoDataBase.IVectorCls cls in all)
            {
                RalteTec.GeoDataBase.RecordSet set = cls.Select((RalteTec.GeoDataBase.QueryDef)null);
                for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                {
                    classes.Add(cls);
                    ids.Add(set.CurrentID);
                    RalteTec.GeoObjects.Geometry.Rect r = cls.GetGeometry(set.CurrentID).CalRect();
                    range = range == null ? r : new RalteTec.GeoObjects.Geometry.Rect(System.Math.Min(range.XMin, r.XMin), System.Math.Min(range.YMin, r.YMin), System.Math.Max(range.XMax, r.XMax), System.Math.Max(range.YMax, r.YMax));
                }
            }
            if (range == null)
                return false;
            double side = System.Math.Max(System.Math.Max(range.XMax - range.XMin, range.YMax - range.YMin), 1e-9);
            return XclsToSymbolEx(classes, ids.ToArray(), new RalteTec.GeoObjects.Geometry.Rect(range.XMin, range.YMin, range.XMin + side, range.YMin + side), newSym);
        }
        /// <summary>
        /// Appends to the symbol one item per feature given (class and id), in order, the frame mapped to symbol units
        /// (0..10000 a side): a line gives a polyline item, a region a polygon item, a text annotation a text item, an
        /// image annotation with a font a glyph item; the modes come from the fields ColorMode/PenWidthMode, the colour
        /// and pen width from the feature's info. False when no item was made.
        /// </summary>
        public static bool XclsToSymbolEx(System.Collections.Generic.List<RalteTec.GeoDataBase.IVectorCls> xclsLst, long[] arg2, RalteTec.GeoObjects.Geometry.Rect rect, VectorSymbol transedVecSymbol)
        {
            if (xclsLst == null || arg2 == null || rect == null || transedVecSymbol == null)
                return false;
            double sx = 10000 / (rect.XMax - rect.XMin), sy = 10000 / (rect.YMax - rect.YMin);
            System.Func<double, double, SDot> unit = (x, y) => new SDot { X = (int)System.Math.Round((x - rect.XMin) * sx), Y = (int)System.Math.Round((y - rect.YMin) * sy) };
            int before = transedVecSymbol.Count;
            for (int i = 0; i < xclsLst.Count && i < arg2.Length; i++)
            {
                RalteTec.GeoObjects.Geometry.IGeometry geometry;
                RalteTec.GeoObjects.Att.Record rec;
                RalteTec.GeoObjects.Info.GeomInfo info;
                if (xclsLst[i] == null || !xclsLst[i].Get(arg2[i], out geometry, out rec, out info) || geometry == null)
                    continue;
                SymbolItem item = null;
                var anno = geometry as RalteTec.GeoObjects.Geometry.GeoAnno;
                if (anno != null)
                {
                    object font = rec != null ? rec.get_FldVal("FontName") : null;
                    if (anno is RalteTec.GeoObjects.Geometry.ImageAnno && font != null)
                    {
                        var image = (RalteTec.GeoObjects.Geometry.ImageAnno)anno;
                        var ttf = new TTFSymbolItem();
                        ttf.Set(unit(anno.AnchorDot.X, anno.AnchorDot.Y), System.Convert.ToString(font), System.Convert.ToInt32(rec.get_FldVal("CodeChar") ?? 0), (short)System.Math.Round(image.Height * sy), (short)System.Math.Round(image.Width * sx));
                        ttf.IntrinsicClr = System.Convert.ToInt32(rec.get_FldVal("Color") ?? 0);
                        ttf.IntrinsicPenWid = System.Convert.ToDouble(rec.get_FldVal("PenWidth") ?? 0);
                        item = ttf;
                    }
                    else
                    {
                        var ann = new AnnSymbolItem();
                        var text = info as RalteTec.GeoObjects.Info.TextAnnInfo;
                        ann.Set(unit(anno.AnchorDot.X, anno.AnchorDot.Y), anno.Text, text);
                        if (text != null)
                            ann.IntrinsicClr = text.Color;
                        item = ann;
                    }
                }
                else
                {
                    System.Collections.Generic.List<SDot> dots = new System.Collections.Generic.List<SDot>();
                    RalteTec.GeoObjects.Geometry.GeoLines lines = geometry as RalteTec.GeoObjects.Geometry.GeoLines;
                    var polygon = geometry as RalteTec.GeoObjects.Geometry.GeoPolygon;
                    if (polygon != null && polygon.CircleNum > 0)
                        lines = polygon.Get(0);
                    RalteTec.GeoObjects.Geometry.IGeoLine line = lines != null && lines.Count > 0 ? lines.GetLine(0) : geometry as RalteTec.GeoObjects.Geometry.IGeoLine;
                    if (line == null)
                        continue;
                    RalteTec.GeoObjects.Geometry.Dots d2 = line.Get2Dots();
                    for (int k = 0; k < d2.Count; k++)
                        dots.Add(unit(d2.GetItem(k).X, d2.GetItem(k).Y));
                    if (polygon != null)
                    {
                        var poly = new PolygonSymbolItem();
                        poly.Set(dots.ToArray(), new[] { dots.Count });
                        var reg = info as RalteTec.GeoObjects.Info.RegInfo;
                        if (reg != null)
                        {
                            poly.IntrinsicClr = reg.FillClr;
                            poly.IntrinsicPenWid = reg.OutPenW;
                        }
                        item = poly;
                    }
                    else
                    {
                        var lin = new PolyLinSymbolItem();
                        lin.Set(dots.ToArray(), new[] { dots.Count });
                        var li = info as RalteTec.GeoObjects.Info.LinInfo;
                        if (li != null && li.OutClr != null && li.OutClr.Length > 0)
                        {
                            lin.IntrinsicClr = li.OutClr[0];
                            lin.IntrinsicPenWid = li.OutPenW[0];
                        }
                        item = lin;
                    }
                }
                if (rec != null)
                {
                    object mode = rec.get_FldVal("ColorMode"), pen = rec.get_FldVal("PenWidthMode");
                    if (mode != null)
                        item.ColorUseMode = (SymbolItemColorUseMode)System.Convert.ToInt32(mode);
                    if (pen != null)
                        item.PenWidthUseMode = (SymbolItemPenWidthUseMode)System.Convert.ToInt32(pen);
                }
                transedVecSymbol.Append(item);
            }
            return transedVecSymbol.Count > before;
        }
        // The symbol's own properties, as the library keeps them.
        public new object ClassName { get { return base.ClassName; } set { base.ClassName = value == null ? null : System.Convert.ToString(value); } }
        public int Count { get { return items.Count; } }
        public new SymbolGeomType GeomType { get { return base.GeomType; } set { base.GeomType = value; } }
        public new object Name { get { return base.Name; } set { base.Name = value == null ? null : System.Convert.ToString(value); } }
        public new object SymbolNo { get { return base.SymbolNo; } set { base.SymbolNo = System.Convert.ToInt32(value); } }
        public new object SymbolSubNo { get { return base.SymbolSubNo; } set { base.SymbolSubNo = System.Convert.ToInt32(value); } }
    }
}
