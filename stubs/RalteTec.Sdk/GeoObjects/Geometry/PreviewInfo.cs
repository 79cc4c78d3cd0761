// Stand-in for the GIS SDK's preview info.
namespace RalteTec.GeoObjects.Geometry
{
    public class PreviewInfo
    {
        public int FrameMargin { get; set; }
        public int HPageNum { get; set; }
        public int PageMargin { get; set; }
        public int ShadowWidth { get; set; }
        public bool ShowPageNo { get; set; }
        public int VPageNum { get; set; }
    }
}
