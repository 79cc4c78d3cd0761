// Stand-in for the GIS SDK's symbol3d.
namespace RalteTec.GeoMap
{
    public class Symbol3D
    {
        private SymbolType symbolType;

        /// <summary>The symbol's kind (the library symbol type, not the CLR type).</summary>
        public new SymbolType GetType()
        {
            return symbolType;
        }

        internal void SetType(SymbolType type)
        {
            symbolType = type;
        }

        public void Dispose()
        {
        }
        public void GetBaseModel(out RalteTec.GeoObjects.Geometry3D.IGeometry3D baseModel, ref System.Collections.Generic.List<int> lstRes)
        {
            baseModel = default;
        }
        public byte[] GetBitMap()
        {
            return default;
        }
        public string GetClassName()
        {
            return default;
        }
        public string GetName()
        {
            return default;
        }
        public int GetNo()
        {
            return default;
        }
        public void SetBaseModel(RalteTec.GeoObjects.Geometry3D.IGeometry3D baseModel, System.Collections.Generic.List<int> lstRes1)
        {
        }
        public void SetBitMap(byte[] buffer)
        {
        }
        public void SetClassName(string name)
        {
        }
        public void SetName(string text)
        {
        }
        public SymbolGeomType GeomType { get; set; }
    }
}
