// Stand-in for the GIS SDK's surface symbol3d.
namespace RalteTec.GeoMap
{
    public class SurfaceSymbol3D : Symbol3D
    {
        public void AddItem(SurSymbolItem item)
        {
        }
        public void GetItem(int i, ref SurSymbolItem item)
        {
        }
        public int GetItemCount()
        {
            return default;
        }
        public void SetClassName(string classNameStr)
        {
        }
        public void SetName(string symName)
        {
        }
        public void UpdateItem(int i, SurSymbolItem item)
        {
        }
        public Symbol3D Clone()
        {
            return default;
        }
    }
}
