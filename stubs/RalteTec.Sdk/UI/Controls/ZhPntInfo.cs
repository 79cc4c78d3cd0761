// Stand-in for the GIS SDK's editable point parameters: symbol number, size, angle and colour.
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhPntInfo : ZhGeomInfo
    {
        internal ZhPntInfo(PntInfo info)
            : base(info)
        {
        }

        private PntInfo Pnt
        {
            get { return (PntInfo)Info; }
        }

        [ZhDisplayName("String_SymbolNo")]
        public int SymbolNo
        {
            get { return Pnt.SymID; }
            set { Pnt.SymID = value; }
        }

        [ZhDisplayName("Width")]
        public float Width
        {
            get { return Pnt.Width; }
            set { Pnt.Width = value; }
        }

        [ZhDisplayName("高度")]
        public float Height
        {
            get { return Pnt.Height; }
            set { Pnt.Height = value; }
        }

        [ZhDisplayName("角度")]
        public float Angle
        {
            get { return Pnt.Angle; }
            set { Pnt.Angle = value; }
        }

        [ZhDisplayName("符号颜色")]
        public int Color
        {
            get { return Pnt.OutClr[0]; }
            set { Pnt.OutClr[0] = value; }
        }

        internal override void WriteTo(GeomInfo info)
        {
            PntInfo to = info as PntInfo;
            if (to == null)
                return;
            to.SymID = Pnt.SymID;
            to.Width = Pnt.Width;
            to.Height = Pnt.Height;
            to.Angle = Pnt.Angle;
            to.OutClr = (int[])Pnt.OutClr.Clone();
        }
    }
}
