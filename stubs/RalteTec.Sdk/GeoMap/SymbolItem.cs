// Stand-in for the GIS SDK's symbol item: one drawing piece of a vector symbol (its kind, colour and pen use).
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class SymbolItem
    {
        public SymbolItemColorUseMode ColorUseMode { get; set; }
        public int IntrinsicClr { get; set; }
        public double IntrinsicPenWid { get; set; }
        public SymbolItemPenWidthUseMode PenWidthUseMode { get; set; }
        public SymbolItemType Type { get; protected set; }

        /// <summary>A copy of the item (its points copied too).</summary>
        public virtual SymbolItem Clone()
        {
            return (SymbolItem)MemberwiseClone();
        }

        internal static SDot Copy(SDot dot)
        {
            return dot == null ? new SDot() : new SDot { X = dot.X, Y = dot.Y };
        }
    }
}
