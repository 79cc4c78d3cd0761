// Stand-in for the GIS SDK's point 3D symbol: a textured billboard (sub type 1) or a model (sub type 2) with its sizes, angles and colours.
namespace RalteTec.GeoMap
{
    [System.Serializable]
    public class PointSymbol3D : Symbol3D
    {
        private bool frontDisplay;
        private int texPic, fillColor, transparentClr;
        private float unitWidth, unitHeight;
        private float[] angle = new float[3], scale = { 1, 1, 1 };
        private double[] orgXYZ = new double[3];

        public PointSymbol3D()
        {
            SetType(SymbolType.ST_3D_POINT);
        }
        /// <summary>The model's rotation about x, y and z (degrees).</summary>
        public void GetAngle(ref float x, ref float y, ref float z)
        {
            x = angle[0];
            y = angle[1];
            z = angle[2];
        }
        /// <summary>The model's origin offset.</summary>
        public void GetOrgXYZ(ref double x, ref double y, ref double z)
        {
            x = orgXYZ[0];
            y = orgXYZ[1];
            z = orgXYZ[2];
        }
        /// <summary>The model's scale along x, y and z.</summary>
        public void GetScale(ref float x, ref float y, ref float z)
        {
            x = scale[0];
            y = scale[1];
            z = scale[2];
        }
        public bool GetFrontDisplay()
        {
            return frontDisplay;
        }
        /// <summary>1: a textured point; 2: a model (a symbol with a base model).</summary>
        public int GetSubType()
        {
            RalteTec.GeoObjects.Geometry3D.IGeometry3D model;
            var resources = new System.Collections.Generic.List<int>();
            GetBaseModel(out model, ref resources);
            return model != null ? 2 : 1;
        }
        public int GetTexPic()
        {
            return texPic;
        }
        public void GetUnitSize(ref float unitWidth, ref float unitHeight)
        {
            unitWidth = this.unitWidth;
            unitHeight = this.unitHeight;
        }
        public void SetAngle(float arg1, float arg2, float arg3)
        {
            angle = new[] { arg1, arg2, arg3 };
        }
        public void SetFillColor(int arg1)
        {
            fillColor = arg1;
        }
        public void SetFrontDisplay(bool @checked)
        {
            frontDisplay = @checked;
        }
        public void SetOrgXYZ(double arg1, double arg2, double arg3)
        {
            orgXYZ = new[] { arg1, arg2, arg3 };
        }
        public void SetScale(float arg1, float arg2, float arg3)
        {
            scale = new[] { arg1, arg2, arg3 };
        }
        public void SetTexPic(int arg1)
        {
            texPic = arg1;
        }
        public void SetTransparentClr(int arg1)
        {
            transparentClr = arg1;
        }
        public void SetUnitSize(float arg1, float arg2)
        {
            unitWidth = arg1;
            unitHeight = arg2;
        }
        public Symbol3D Clone()
        {
            var copy = (PointSymbol3D)CloneSymbol();
            copy.angle = (float[])angle.Clone();
            copy.scale = (float[])scale.Clone();
            copy.orgXYZ = (double[])orgXYZ.Clone();
            return copy;
        }
    }
}
