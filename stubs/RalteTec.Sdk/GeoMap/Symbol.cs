// Stand-in for the GIS SDK's symbol.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class Symbol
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

        private SDot orgXY = new SDot();

        public SDot GetOrgXY()
        {
            return orgXY;
        }
        public void SetOrgXY(SDot dot)
        {
            if (dot != null)
                orgXY = dot;
        }
        public string ClassName { get; set; }
        public SymbolGeomType GeomType { get; set; }
        public string Name { get; set; }
        public int SymbolNo { get; set; }
        public int SymbolSubNo { get; set; }
    }
}
