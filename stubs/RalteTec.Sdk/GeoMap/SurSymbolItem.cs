// Stand-in for the GIS SDK's item of a surface 3D symbol: for each face (front: true, back: false) its fill colour,
// texture (resource number), texture and trim kinds, transparent colour, unit size and zoom.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class SurSymbolItem : SymbolItem
    {
        [System.Serializable]
        private class Face
        {
            public int FillColor, TexPic, TransparentClr;
            public sbyte TexType, TrimType;
            public float UnitWidth, UnitHeight, ZoomX = 1, ZoomY = 1;

            public Face Copy()
            {
                return (Face)MemberwiseClone();
            }
        }

        private Face front = new Face(), back = new Face();

        private Face Of(bool isFront)
        {
            return isFront ? front : back;
        }

        public int GetFillColor(bool isFront)
        {
            return Of(isFront).FillColor;
        }
        public int GetTexPic(bool isFront)
        {
            return Of(isFront).TexPic;
        }
        public int GetTransparentClr(bool isFront)
        {
            return Of(isFront).TransparentClr;
        }
        public void GetUnitSize(ref float width, ref float height, bool isFront)
        {
            width = Of(isFront).UnitWidth;
            height = Of(isFront).UnitHeight;
        }
        public void GetZoom(ref float x, ref float y, bool isFront)
        {
            x = Of(isFront).ZoomX;
            y = Of(isFront).ZoomY;
        }
        public void SetFillColor(int color, bool isFront)
        {
            Of(isFront).FillColor = color;
        }
        public void SetTexPic(int resID, bool isFront)
        {
            Of(isFront).TexPic = resID;
        }
        public void SetTexType(sbyte type, bool isFront)
        {
            Of(isFront).TexType = type;
        }
        public void SetTransparentClr(int color, bool isFront)
        {
            Of(isFront).TransparentClr = color;
        }
        public void SetTrimType(sbyte type, bool isFront)
        {
            Of(isFront).TrimType = type;
        }
        public void SetUnitSize(float width, float height, bool isFront)
        {
            Of(isFront).UnitWidth = width;
            Of(isFront).UnitHeight = height;
        }
        public void SetZoom(float x, float y, bool isFront)
        {
            Of(isFront).ZoomX = x;
            Of(isFront).ZoomY = y;
        }

        /// <summary>A copy of the item (its faces copied too).</summary>
        public override SymbolItem Clone()
        {
            var copy = (SurSymbolItem)base.Clone();
            copy.front = front.Copy();
            copy.back = back.Copy();
            return copy;
        }
    }
}
