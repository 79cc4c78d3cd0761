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
        public Transformation GetTransformation()
        {
            return default;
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
        public static void RecLinSymbolToImageFile(RalteTec.GeoObjects.Info.LinInfo gInfo, int width, int height, ImgType imtBMP, bool arg5, int backColor, bool arg7, System.Guid sysLibGuid, ref byte[] buf)
        {
        }
        public static void RecPntSymbolToImageFile(RalteTec.GeoObjects.Info.PntInfo gInfo, int width, int height, ImgType imtBMP, bool arg5, int backColor, bool arg7, System.Guid sysLibGuid, ref byte[] buf)
        {
        }
        public static void RecRegSymbolToImageFile(RalteTec.GeoObjects.Info.RegInfo gInfo, int width, int height, ImgType imtBMP, bool arg5, int backColor, bool arg7, System.Guid sysLibGuid, ref byte[] buf)
        {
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
