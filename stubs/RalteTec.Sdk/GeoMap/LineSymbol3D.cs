// Stand-in for the GIS SDK's line symbol3d.
namespace RalteTec.GeoMap
{
    public class LineSymbol3D : Symbol3D
    {
        public int GetMode()
        {
            return default;
        }
        public object GetQuality()
        {
            return default;
        }
        public int GetTexPic()
        {
            return default;
        }
        public int GetTexType()
        {
            return default;
        }
        public int GetTrimType()
        {
            return default;
        }
        public void GetUnitSize(ref float width, ref float height)
        {
        }
        public object GetWidth()
        {
            return default;
        }
        public void SetClassName(string classNameStr)
        {
        }
        public void SetFillColor(int arg1)
        {
        }
        public void SetMode(sbyte arg1)
        {
        }
        public void SetName(string symName)
        {
        }
        public void SetQuality(float arg1)
        {
        }
        public void SetTexPic(int resID)
        {
        }
        public void SetTexType(sbyte arg1)
        {
        }
        public void SetTransparentClr(int arg1)
        {
        }
        public void SetTrimType(sbyte arg1)
        {
        }
        public void SetUnitSize(float arg1, float arg2)
        {
        }
        public void SetWidth(float arg1)
        {
        }
        public Symbol3D Clone()
        {
            return default;
        }
    }
}
