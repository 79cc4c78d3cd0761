// Stand-in for the GIS SDK's editable region parameters: pattern number and fill colour.
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhRegInfo : ZhGeomInfo
    {
        internal ZhRegInfo(RegInfo info)
            : base(info)
        {
        }

        private RegInfo Reg
        {
            get { return (RegInfo)Info; }
        }

        [ZhDisplayName("Pattern id")]
        public int SymbolNo
        {
            get { return Reg.PatID; }
            set { Reg.PatID = value; }
        }

        [ZhDisplayName("String_FillColor")]
        public int FillColor
        {
            get { return Reg.FillClr; }
            set { Reg.FillClr = value; }
        }

        internal override void WriteTo(GeomInfo info)
        {
            RegInfo to = info as RegInfo;
            if (to == null)
                return;
            to.PatID = Reg.PatID;
            to.FillClr = Reg.FillClr;
        }
    }
}
