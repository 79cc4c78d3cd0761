// Stand-in for the GIS SDK's decoration link table: the 3 by 3 table of the neighbouring sheets' numbers (the centre cell is the sheet itself).
namespace RalteTec.GeoMap
{
    public class DecorationLinkTable : Decoration
    {
        /// <summary>Cell texts: 0 bottom-left, 1 bottom-centre, 2 bottom-right, 3 left, 4 right, 5 top-left, 6 top-centre, 7 top-right.</summary>
        private readonly string[] texts = { "", "", "", "", "", "", "", "" };
        internal const double CellWidth = 20, CellHeight = 5;

        public DecorationLinkTable()
        {
            Type = "LinkTable";
        }
        public string GetText(int arg1)
        {
            return arg1 >= 0 && arg1 < texts.Length ? texts[arg1] : "";
        }
        /// <summary>Sets the cells top row first: top-left, top-centre, top-right, left, right, bottom-left, bottom-centre, bottom-right.</summary>
        public void SetText(string arg1, string arg2, string arg3, string arg4, string arg5, string arg6, string arg7, string arg8)
        {
            string[] topFirst = { arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 };
            int[] cell = { 5, 6, 7, 3, 4, 0, 1, 2 };
            for (int i = 0; i < 8; i++)
                texts[cell[i]] = topFirst[i] ?? "";
        }
        /// <summary>The table's lines (its anchor is the bottom-left corner) and a text in each outer cell.</summary>
        internal override void MakeFeatures(DataCanvas dataCanvas)
        {
            for (int i = 0; i <= 3; i++)
            {
                Line(dataCanvas, Type, Name, X, Y + i * CellHeight, X + 3 * CellWidth, Y + i * CellHeight);
                Line(dataCanvas, Type, Name, X + i * CellWidth, Y, X + i * CellWidth, Y + 3 * CellHeight);
            }
            int[] column = { 0, 1, 2, 0, 2, 0, 1, 2 }, row = { 0, 0, 0, 1, 1, 2, 2, 2 };
            for (int i = 0; i < 8; i++)
                Text(dataCanvas, Type, Name, X + column[i] * CellWidth + 1, Y + row[i] * CellHeight + 1, 2.5, texts[i]);
        }
        internal override void WriteContent(System.Xml.XmlElement content)
        {
            Child(content, "text", string.Join(";", texts));
        }
        internal override void ReadContent(System.Xml.XmlElement content)
        {
            string text = Child(content, "text");
            if (text == null)
                return;
            string[] read = text.Split(';');
            for (int i = 0; i < texts.Length; i++)
                texts[i] = i < read.Length ? read[i] : "";
        }
    }
}
