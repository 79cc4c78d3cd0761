// Stand-in for the GIS SDK's vector symbol.
namespace RalteTec.GeoMap
{
    public class VectorSymbol : Symbol
    {
        public VectorSymbol(SymbolGeomType geomType)
        {
        }
        public int Append(SymbolItem psym)
        {
            return default;
        }
        public VectorSymbol Clone()
        {
            return default;
        }
        public void Dispose()
        {
        }
        public SymbolItem GetItem(int i)
        {
            return default;
        }
        public SDot GetOrgXY()
        {
            return default;
        }
        public void MoveDown(int nNodeIndex)
        {
        }
        public void MoveTo(int fromIndex, int toIndex)
        {
        }
        public void MoveToBottom(int nNodeIndex)
        {
        }
        public void MoveToTop(int nNodeIndex)
        {
        }
        public void MoveUp(int nNodeIndex)
        {
        }
        public void RemoveAll()
        {
        }
        public void SetOrgXY(SDot orgDot)
        {
        }
        public static void SymbolToXcls(VectorSymbol symbol, RalteTec.GeoObjects.Geometry.Rect frmRect, RalteTec.GeoDataBase.SFeatureCls tmpLinCls, RalteTec.GeoDataBase.SFeatureCls tmpRegCls, RalteTec.GeoDataBase.AnnotationCls tmpAnnCls, out long[] linIds, out long[] regIds, out long[] annIds, double dispScale)
        {
            linIds = default;
            regIds = default;
            annIds = default;
        }
        public void Update(int index, SymbolItem symItem)
        {
        }
        public static bool XclsToSymbol(System.Collections.Generic.List<RalteTec.GeoDataBase.SFeatureCls> linregcls, System.Collections.Generic.List<RalteTec.GeoDataBase.AnnotationCls> anncls, object arg3, VectorSymbol newSym)
        {
            return default;
        }
        public static bool XclsToSymbolEx(System.Collections.Generic.List<RalteTec.GeoDataBase.IVectorCls> xclsLst, long[] arg2, RalteTec.GeoObjects.Geometry.Rect rect, VectorSymbol transedVecSymbol)
        {
            return default;
        }
        public object ClassName { get; set; }
        public int Count { get; set; }
        public SymbolGeomType GeomType { get; set; }
        public object Name { get; set; }
        public object SymbolNo { get; set; }
        public object SymbolSubNo { get; set; }
    }
}
