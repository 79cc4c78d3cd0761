// Stand-in for the GIS SDK's image device description: the size and kind of image a display draws into, and the
// encoded images it gives back (BufList).
namespace RalteTec.GeoMap
{
    public class GridImgInfo
    {
        public ImgType ImgType { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int BlackClr { get; set; }
        public int BufCapacity { get; set; }
        public int CachWid { get; set; }
        public int CachHei { get; set; }
        public int JpgRate { get; set; }
        public bool GifTranFlag { get; set; }
        public bool ChgPal { get; set; }
        public int QualityMode { get; set; }
        public int Count { get; set; }
        /// <summary>The encoded images, after the display's End.</summary>
        public byte[][] BufList { get; set; }
    }
}
