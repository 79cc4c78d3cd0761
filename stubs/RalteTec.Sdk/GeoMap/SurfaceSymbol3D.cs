// Stand-in for the GIS SDK's surface 3D symbol: its items (each a textured or filled face pair), kept in memory.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class SurfaceSymbol3D : Symbol3D
    {
        private System.Collections.Generic.List<SurSymbolItem> items = new System.Collections.Generic.List<SurSymbolItem>();

        public SurfaceSymbol3D()
        {
            SetType(SymbolType.ST_3D_REGION);
        }
        /// <summary>Appends a copy of the item.</summary>
        public void AddItem(SurSymbolItem item)
        {
            if (item != null)
                items.Add((SurSymbolItem)item.Clone());
        }
        /// <summary>A copy of the i-th item (item left as given when there is none).</summary>
        public void GetItem(int i, ref SurSymbolItem item)
        {
            if (i >= 0 && i < items.Count)
                item = (SurSymbolItem)items[i].Clone();
        }
        public int GetItemCount()
        {
            return items.Count;
        }
        /// <summary>Replaces the i-th item by a copy of the item.</summary>
        public void UpdateItem(int i, SurSymbolItem item)
        {
            if (item != null && i >= 0 && i < items.Count)
                items[i] = (SurSymbolItem)item.Clone();
        }
        public Symbol3D Clone()
        {
            var copy = (SurfaceSymbol3D)CloneSymbol();
            copy.items = items.ConvertAll(item => (SurSymbolItem)item.Clone());
            return copy;
        }
    }
}
