// Stand-in for the GIS SDK's text anno.
namespace RalteTec.GeoObjects.Geometry
{
    public class TextAnno : GeoAnno
    {
        public object GetAnnInfo()
        {
            return default;
        }
        public void SetAnnInfo(RalteTec.GeoObjects.Info.TextAnnInfo annInfo)
        {
        }
        public Dot AnchorDot { get; set; }
        public object AnnInfo { get; set; }
        public string Text { get; set; }
        public void SetAnnInfo(RalteTec.GeoObjects.Info.AnnInfo annInfo)
        {
        }
    }
}
