// Stand-in for the GIS SDK's point symbol3d.
namespace RalteTec.GeoMap
{
    public class PointSymbol3D : Symbol3D
    {
        public bool GetFrontDisplay()
        {
            return default;
        }
        public int GetSubType()
        {
            return default;
        }
        public int GetTexPic()
        {
            return default;
        }
        public void GetUnitSize(ref float unitWidth, ref float unitHeight)
        {
        }
        public void SetAngle(float arg1, float arg2, float arg3)
        {
        }
        public void SetClassName(string classNameStr)
        {
        }
        public void SetFillColor(int arg1)
        {
        }
        public void SetFrontDisplay(bool @checked)
        {
        }
        public void SetName(string symName)
        {
        }
        public void SetOrgXYZ(double arg1, double arg2, double arg3)
        {
        }
        public void SetScale(float arg1, float arg2, float arg3)
        {
        }
        public void SetTexPic(int arg1)
        {
        }
        public void SetTransparentClr(int arg1)
        {
        }
        public void SetUnitSize(float arg1, float arg2)
        {
        }
        public Symbol3D Clone()
        {
            return default;
        }
    }
}
