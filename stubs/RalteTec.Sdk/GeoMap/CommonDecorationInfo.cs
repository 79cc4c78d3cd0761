// Stand-in for the GIS SDK's map frame decoration settings: margins, grid, graduation, coordinates and the texts around a sheet.
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap
{
    public class CommonDecorationInfo
    {
        public class MarginLineInfo
        {
            public short Type;
            public double Width;
            public int Color;
        }

        private readonly TextAnnInfo coordInfo = new TextAnnInfo();
        private readonly TextAnnInfo coordKmInfo = new TextAnnInfo();
        private readonly TextAnnInfo coordZoneInfo = new TextAnnInfo();
        private readonly TextAnnInfo marginCornerNoteInfo = new TextAnnInfo();

        public double[] Margin = new double[3];
        public MarginLineInfo[] MarginInfo = { new MarginLineInfo(), new MarginLineInfo(), new MarginLineInfo() };
        public double MarginDistIn;
        public double MarginDistOut;
        public double MarginMove;
        public double MarginRotate;
        public byte MarginCornerLine;
        public byte MarginCornerNote;
        public byte GridType;
        public double GridXy;
        public double GridDx;
        public double GridDy;
        public short GridNx;
        public short GridNy;
        public byte GridLine;
        public byte GridLineEx;
        public double GridLineWid;
        public int GridLineClr;
        public double GridCrossLineLen;
        public byte Graduate;
        public double GraduateLen;
        public byte Coord;
        public short CoordDigitX;
        public short CoordDigitY;
        public byte[] OutFlags = new byte[32];

        public string MainTitle { get; set; }
        public string SubTitle { get; set; }
        public string LBNote { get; set; }
        public string RBNote { get; set; }
        public string LinkTableLT { get; set; }
        public string LinkTableCT { get; set; }
        public string LinkTableRT { get; set; }
        public string LinkTableLC { get; set; }
        public string LinkTableRC { get; set; }
        public string LinkTableLB { get; set; }
        public string LinkTableCB { get; set; }
        public string LinkTableRB { get; set; }

        public TextAnnInfo GetCoordInfo()
        {
            return coordInfo;
        }

        public TextAnnInfo GetCoordKmInfo()
        {
            return coordKmInfo;
        }

        public TextAnnInfo GetCoordZoneInfo()
        {
            return coordZoneInfo;
        }

        public TextAnnInfo GetMarginCornerNoteInfo()
        {
            return marginCornerNoteInfo;
        }
    }
}
