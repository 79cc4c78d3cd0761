// Stand-in for the GIS SDK's vector symbol: its drawing items in order and its origin, over the symbol's kind and numbers.
namespace RalteTec.GeoMap
{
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
            copy.items = new System.Collections.Generic.List<SymbolItem>(items);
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
        public static void SymbolToXcls(VectorSymbol symbol, RalteTec.GeoObjects.Geometry.Rect frmRect, RalteTec.GeoDataBase.SFeatureCls tmpLinCls, RalteTec.GeoDataBase.SFeatureCls tmpRegCls, RalteTec.GeoDataBase.AnnotationCls tmpAnnCls, out long[] linIds, out long[] regIds, out long[] annIds, double dispScale)
        {
            linIds = default;
            regIds = default;
            annIds = default;
        }
        public void Update(int index, SymbolItem symItem)
        {
            if (index >= 0 && index < items.Count)
                items[index] = symItem;
        }
        public static bool XclsToSymbol(System.Collections.Generic.List<RalteTec.GeoDataBase.SFeatureCls> linregcls, System.Collections.Generic.List<RalteTec.GeoDataBase.AnnotationCls> anncls, object arg3, VectorSymbol newSym)
        {
            return default;
        }
        public static bool XclsToSymbolEx(System.Collections.Generic.List<RalteTec.GeoDataBase.IVectorCls> xclsLst, long[] arg2, RalteTec.GeoObjects.Geometry.Rect rect, VectorSymbol transedVecSymbol)
        {
            return default;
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
