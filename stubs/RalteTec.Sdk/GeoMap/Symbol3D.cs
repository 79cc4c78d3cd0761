// Stand-in for the GIS SDK's 3D symbol: its kind, number, name, class, picture and base model, kept in memory.
namespace RalteTec.GeoMap
{
    [System.Serializable]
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
        private string name = "", className = ""; // empty until given, as the library reads them (never null)
        private byte[] bitMap;
        private RalteTec.GeoObjects.Geometry3D.IGeometry3D baseModel;
        private System.Collections.Generic.List<int> baseModelRes = new System.Collections.Generic.List<int>();

        /// <summary>The number the library gave the symbol.</summary>
        internal int No { get; set; }

        public void GetBaseModel(out RalteTec.GeoObjects.Geometry3D.IGeometry3D baseModel, ref System.Collections.Generic.List<int> lstRes)
        {
            baseModel = this.baseModel;
            lstRes = new System.Collections.Generic.List<int>(baseModelRes);
        }
        public byte[] GetBitMap()
        {
            return bitMap;
        }
        public string GetClassName()
        {
            return className;
        }
        public string GetName()
        {
            return name;
        }
        public int GetNo()
        {
            return No;
        }
        public void SetBaseModel(RalteTec.GeoObjects.Geometry3D.IGeometry3D baseModel, System.Collections.Generic.List<int> lstRes1)
        {
            this.baseModel = baseModel;
            baseModelRes = lstRes1 == null ? new System.Collections.Generic.List<int>() : new System.Collections.Generic.List<int>(lstRes1);
        }
        public void SetBitMap(byte[] buffer)
        {
            bitMap = buffer;
        }
        public void SetClassName(string name)
        {
            className = name;
        }
        public void SetName(string text)
        {
            name = text;
        }
        /// <summary>A copy of the symbol (same kind, number and settings).</summary>
        protected Symbol3D CloneSymbol()
        {
            var copy = (Symbol3D)MemberwiseClone();
            copy.baseModelRes = new System.Collections.Generic.List<int>(baseModelRes);
            return copy;
        }
        public SymbolGeomType GeomType { get; set; }
    }
}
