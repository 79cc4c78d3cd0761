// Stand-in for the GIS SDK's text annotation: the text, its anchor and its text info (font, height, colour...).
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class TextAnno : GeoAnno
    {
        private AnnInfo annInfo;

        public AnnInfo AnnInfo
        {
            get { return annInfo; }
            set { annInfo = value; }
        }

        public AnnInfo GetAnnInfo()
        {
            return annInfo;
        }

        public void SetAnnInfo(AnnInfo info)
        {
            annInfo = info;
        }

        /// <summary>The text's box: the anchor and the text's extent at the info's height and width.</summary>
        public override Rect CalRect()
        {
            Dot a = AnchorDot ?? new Dot();
            TextAnnInfo info = annInfo as TextAnnInfo;
            double h = info != null && info.Height > 0 ? info.Height : 1, w = info != null && info.Width > 0 ? info.Width : h;
            return new Rect(a.X, a.Y, a.X + w * (Text ?? "").Length, a.Y + h);
        }

        public override IGeometry Clone()
        {
            TextAnno copy = (TextAnno)base.Clone();
            copy.annInfo = annInfo != null ? (AnnInfo)annInfo.Clone() : null;
            return copy;
        }
    }
}
