// Stand-in for the GIS SDK's symbol and text preview drawing: PNG pictures drawn plainly with GDI+ (the symbol's
// kind on the library's background colour; the text in the font of the library's font number).
namespace RalteTec.UI.Controls
{
    public static class DrawSymbolItem
    {
        private static byte[] Png(System.Drawing.Size size, System.Action<System.Drawing.Graphics, System.Drawing.Rectangle> draw)
        {
            using (var bmp = new System.Drawing.Bitmap(System.Math.Max(1, size.Width), System.Math.Max(1, size.Height)))
            using (var stream = new System.IO.MemoryStream())
            {
                using (var g = System.Drawing.Graphics.FromImage(bmp))
                    draw(g, new System.Drawing.Rectangle(0, 0, bmp.Width - 1, bmp.Height - 1));
                bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private static RalteTec.GeoMap.SystemLibrary Library(object guid)
        {
            RalteTec.GeoMap.SystemLibrarys libraries = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys();
            return (guid is System.Guid ? libraries.GetSystemLibrary((System.Guid)guid) : null) ?? libraries.GetDefaultSystemLibrary();
        }

        /// <summary>A picture of a library symbol: a dot, a line or a filled box (by its kind) on the background colour.</summary>
        public static byte[] DrawSymbol(object geomType, object symbolNo, object symbolSubNo, System.Drawing.Size imageSize, int backClrNo, System.Guid guid)
        {
            System.Drawing.Color back = Library(guid).GetColorLibrary().GetColor(backClrNo);
            int kind = System.Convert.ToInt32(geomType);
            return Png(imageSize, (g, r) =>
            {
                g.Clear(back);
                if (kind == (int)RalteTec.GeoMap.SymbolGeomType.SymbolLine)
                    g.DrawLine(System.Drawing.Pens.Black, r.Left + 2, r.Height / 2, r.Right - 2, r.Height / 2);
                else if (kind == (int)RalteTec.GeoMap.SymbolGeomType.SymbolRegion)
                    g.FillRectangle(System.Drawing.Brushes.Gray, r.Left + 2, r.Top + 2, r.Width - 4, r.Height - 4);
                else
                    g.FillEllipse(System.Drawing.Brushes.Black, r.Width / 2 - 3, r.Height / 2 - 3, 6, 6);
            });
        }
        public static byte[] DrawText(RalteTec.GeoObjects.Info.TextAnnInfo annInfo, System.Drawing.Size size, string arg3, System.Guid guid, System.Drawing.StringAlignment center)
        {
            return DrawText(annInfo, size, arg3, 0, guid, center);
        }
        /// <summary>A picture of the text in the font of the library's font number (Chnt), aligned across the picture.</summary>
        public static byte[] DrawText(RalteTec.GeoObjects.Info.TextAnnInfo txtAnnInfo, System.Drawing.Size size, string text, int ch, object guid, System.Drawing.StringAlignment center)
        {
            RalteTec.GeoMap.Font font = Library(guid).GetFontLibrary().GetFontByNo(txtAnnInfo.Chnt);
            string family = font != null && !string.IsNullOrEmpty(font.Name) ? font.Name : System.Drawing.FontFamily.GenericSansSerif.Name;
            return Png(size, (g, r) =>
            {
                g.Clear(System.Drawing.Color.White);
                using (var f = new System.Drawing.Font(family, System.Math.Max(6f, size.Height * 0.5f), System.Drawing.GraphicsUnit.Pixel))
                using (var format = new System.Drawing.StringFormat { Alignment = center, LineAlignment = System.Drawing.StringAlignment.Center })
                    g.DrawString(text ?? "", f, System.Drawing.Brushes.Black, r, format);
            });
        }
        public static System.Drawing.Image DrawSymbolToImage(RalteTec.GeoObjects.Info.GeomInfo info, System.Drawing.Size size, int arg3, System.Guid m_SysLibGuid)
        {
            return default;
        }
    }
}
