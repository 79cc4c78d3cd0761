// Stand-in for the GIS SDK's editable line parameters: line style number, colour and pen width.
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhLinInfo : ZhGeomInfo
    {
        internal ZhLinInfo(LinInfo info)
            : base(info)
        {
        }

        private LinInfo Lin
        {
            get { return (LinInfo)Info; }
        }

        [ZhDisplayName("String_SymbolNo")]
        public int SymbolNo
        {
            get { return Lin.LinStyID; }
            set { Lin.LinStyID = value; }
        }

        [ZhDisplayName("线颜色")]
        public int Color
        {
            get { return Lin.OutClr[0]; }
            set { Lin.OutClr[0] = value; }
        }

        [ZhDisplayName("线宽")]
        public float PenWidth
        {
            get { return Lin.OutPenW[0]; }
            set { Lin.OutPenW[0] = value; }
        }

        internal override void WriteTo(GeomInfo info)
        {
            LinInfo to = info as LinInfo;
            if (to == null)
                return;
            to.LinStyID = Lin.LinStyID;
            to.OutClr = (int[])Lin.OutClr.Clone();
            to.OutPenW = (float[])Lin.OutPenW.Clone();
        }
    }
}
