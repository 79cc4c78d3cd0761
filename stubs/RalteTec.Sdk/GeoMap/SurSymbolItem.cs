// Stand-in for the GIS SDK's sur symbol item.
namespace RalteTec.GeoMap
{
    public class SurSymbolItem : SymbolItem
    {
        public int GetTexPic(bool arg1)
        {
            return default;
        }
        public void SetFillColor(int arg1, bool arg2)
        {
        }
        public void SetTexPic(int resID, bool arg2)
        {
        }
        public void SetTexType(sbyte arg1, bool arg2)
        {
        }
        public void SetTransparentClr(int arg1, bool arg2)
        {
        }
        public void SetTrimType(sbyte arg1, bool arg2)
        {
        }
        public void SetUnitSize(float arg1, float arg2, bool arg3)
        {
        }
        public void SetZoom(float arg1, float arg2, bool arg3)
        {
        }
    }
}
