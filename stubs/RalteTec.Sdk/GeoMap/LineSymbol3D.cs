// Stand-in for the GIS SDK's line 3D symbol: a textured tube or band with its mode, texture, trim, width and colours.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class LineSymbol3D : Symbol3D
    {
        private int mode = 1, texPic, texType = 1, trimType, fillColor, transparentClr;
        private float quality, width, unitWidth, unitHeight;

        public LineSymbol3D()
        {
            SetType(SymbolType.ST_3D_LINE);
        }
        public int GetMode()
        {
            return mode;
        }
        public object GetQuality()
        {
            return quality;
        }
        public int GetTexPic()
        {
            return texPic;
        }
        public int GetTexType()
        {
            return texType;
        }
        public int GetTrimType()
        {
            return trimType;
        }
        public void GetUnitSize(ref float width, ref float height)
        {
            width = unitWidth;
            height = unitHeight;
        }
        public object GetWidth()
        {
            return width;
        }
        public void SetFillColor(int arg1)
        {
            fillColor = arg1;
        }
        public void SetMode(sbyte arg1)
        {
            mode = arg1;
        }
        public void SetQuality(float arg1)
        {
            quality = arg1;
        }
        public void SetTexPic(int resID)
        {
            texPic = resID;
        }
        public void SetTexType(sbyte arg1)
        {
            texType = arg1;
        }
        public void SetTransparentClr(int arg1)
        {
            transparentClr = arg1;
        }
        public void SetTrimType(sbyte arg1)
        {
            trimType = arg1;
        }
        public void SetUnitSize(float arg1, float arg2)
        {
            unitWidth = arg1;
            unitHeight = arg2;
        }
        public void SetWidth(float arg1)
        {
            width = arg1;
        }
        public Symbol3D Clone()
        {
            return CloneSymbol();
        }
    }
}
