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

        /// <summary>The line style and its library, as "style-library" (12-3).</summary>
        [ZhDisplayName("Line style id")]
        public string SymbolNo
        {
            get { return Lin.LinStyID + "-" + Lin.LibID; }
            set
            {
                string[] ids = value.Split('-');
                if (ids.Length != 2)
                    return;
                Lin.LinStyID = int.Parse(ids[0]);
                Lin.LibID = int.Parse(ids[1]);
            }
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
            to.LibID = Lin.LibID;
            to.OutClr = (int[])Lin.OutClr.Clone();
            to.OutPenW = (float[])Lin.OutPenW.Clone();
        }
    }
}
