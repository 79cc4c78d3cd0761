// Stand-in for the GIS SDK's display (the drawing surface of a view).
namespace RalteTec.GeoMap
{
    public class Display : RalteTec.GeoObjects.Info.FRFlash
    {
        private GridImgInfo gridDevice;
        private System.Drawing.Bitmap gridImage;

        /// <summary>Whether symbols are drawn (otherwise plain geometry).</summary>
        public bool ShowSymbol { get; set; }
        public double SymbolScale { get; set; }

        /// <summary>Draws into an image of the device's size; End encodes it into the device's BufList.</summary>
        public void SetGridImageDevice(GridImgInfo info)
        {
            gridDevice = info;
            gridImage = new System.Drawing.Bitmap(System.Math.Max(1, info.Width), System.Math.Max(1, info.Height));
            using (var g = System.Drawing.Graphics.FromImage(gridImage))
                g.Clear(System.Drawing.Color.White);
        }

        /// <summary>Draws a layer into the display's image (when it draws into one) through its transformation.</summary>
        internal void Draw(MapLayer layer)
        {
            if (gridImage == null)
                return;
            using (var g = System.Drawing.Graphics.FromImage(gridImage))
                MapPainter.Draw(g, layer, Transformation);
        }

        public void Dispose()
        {
        }
        public void Begin()
        {
        }
        public void DispSymbol(VectorSymbol newVensymbol, double x, double y, object height, object width, double arg6, int colorVal, double arg8, short arg9)
        {
        }
        public void DrawText(RalteTec.GeoObjects.Geometry.Dot dot, string text, RalteTec.GeoObjects.Info.TextAnnInfo textAnnInfo)
        {
        }
        public void End()
        {
            if (gridDevice != null && gridImage != null)
            {
                using (var stream = new System.IO.MemoryStream())
                {
                    gridImage.Save(stream, gridDevice.ImgType == ImgType.PNG ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg);
                    gridDevice.BufList = new[] { stream.ToArray() };
                }
            }
        }
        /// <summary>The transformation the display draws through (a view's display shares the view's).</summary>
        internal Transformation Transformation = new Transformation();

        public Transformation GetTransformation()
        {
            return Transformation;
        }
        private readonly UserDrawGeoInfo userDrawGeoInfo = new UserDrawGeoInfo();

        /// <summary>The graphic info that overrides the features' own while set (user drawing).</summary>
        public UserDrawGeoInfo GetUserDrawGeoInfo()
        {
            return userDrawGeoInfo;
        }
        public void LineTo(RalteTec.GeoObjects.Geometry.Dot lpdot1)
        {
        }
        public void MoveTo(RalteTec.GeoObjects.Geometry.Dot lpdot)
        {
        }
        /// <summary>A sample of a line, point or region look as an image (plain GDI+: a line, a dot or a filled box in the
        /// info's colour from the system library's colours), encoded in the image type into buf.</summary>
        private static void SampleImage(int colorNo, int width, int height, ImgType type, int backColor, System.Guid sysLibGuid, System.Action<System.Drawing.Graphics, System.Drawing.Color> draw, ref byte[] buf)
        {
            if (width <= 0 || height <= 0)
                return;
            SystemLibrary library = SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(sysLibGuid);
            ColorLibrary colors = library != null ? library.GetColorLibrary() : null;
            System.Drawing.Color color = colors != null ? colors.GetColor(colorNo) : System.Drawing.Color.Black;
            System.Drawing.Color back = colors != null ? colors.GetColor(backColor) : System.Drawing.Color.White;
            using (var image = new System.Drawing.Bitmap(width, height))
            {
                using (var g = System.Drawing.Graphics.FromImage(image))
                {
                    g.Clear(back);
                    draw(g, color);
                }
                System.Drawing.Imaging.ImageFormat format = type == ImgType.PNG ? System.Drawing.Imaging.ImageFormat.Png
                    : type == ImgType.JPG ? System.Drawing.Imaging.ImageFormat.Jpeg : type == ImgType.GIF ? System.Drawing.Imaging.ImageFormat.Gif : System.Drawing.Imaging.ImageFormat.Bmp;
                using (var stream = new System.IO.MemoryStream())
                {
                    image.Save(stream, format);
                    buf = stream.ToArray();
                }
            }
        }
        public static void RecLinSymbolToImageFile(RalteTec.GeoObjects.Info.LinInfo gInfo, int width, int height, ImgType imtBMP, bool arg5, int backColor, bool arg7, System.Guid sysLibGuid, ref byte[] buf)
        {
            if (gInfo == null)
                return;
            SampleImage(gInfo.OutClr != null && gInfo.OutClr.Length > 0 ? gInfo.OutClr[0] : 0, width, height, imtBMP, backColor, sysLibGuid,
                (g, c) => { using (var pen = new System.Drawing.Pen(c, 2)) g.DrawLine(pen, width / 8, height / 2, width - width / 8, height / 2); }, ref buf);
        }
        public static void RecPntSymbolToImageFile(RalteTec.GeoObjects.Info.PntInfo gInfo, int width, int height, ImgType imtBMP, bool arg5, int backColor, bool arg7, System.Guid sysLibGuid, ref byte[] buf)
        {
            if (gInfo == null)
                return;
            SampleImage(gInfo.OutClr != null && gInfo.OutClr.Length > 0 ? gInfo.OutClr[0] : 0, width, height, imtBMP, backColor, sysLibGuid,
                (g, c) => { using (var brush = new System.Drawing.SolidBrush(c)) g.FillEllipse(brush, width / 4, height / 4, width / 2, height / 2); }, ref buf);
        }
        public static void RecRegSymbolToImageFile(RalteTec.GeoObjects.Info.RegInfo gInfo, int width, int height, ImgType imtBMP, bool arg5, int backColor, bool arg7, System.Guid sysLibGuid, ref byte[] buf)
        {
            if (gInfo == null)
                return;
            SampleImage(gInfo.FillClr, width, height, imtBMP, backColor, sysLibGuid,
                (g, c) => { using (var brush = new System.Drawing.SolidBrush(c)) g.FillRectangle(brush, width / 8, height / 8, width - width / 4, height - height / 4); }, ref buf);
        }
        public void SetBrush(object xorColor, int arg2, int arg3, int arg4, int arg5)
        {
        }
        public void SetPen(double arg1, RalteTec.GeoObjects.Att.PenStyle psRed)
        {
        }
        public System.Guid SystemLib { get; set; }
        public UnitMode UnitMode { get; set; }
        public void SetPen(double arg1, object xorColor)
        {
        }
        public void SetPen(double arg1, int realityPntColor)
        {
        }
    }
}
