// Stand-in for the GIS SDK's metadata identification section (title, keywords, abstract).
namespace RalteTec.GeoObjects.Metadata
{
    [System.Serializable]
    public class MDIdentification
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Tags { get; set; }
        public string Abstract { get; set; }
    }
}
