// Stand-in for the GIS SDK's metadata document section (use constraints).
namespace RalteTec.GeoObjects.Metadata
{
    [System.Serializable]
    public class MDDocument
    {
        public string UseConstraint { get; set; }
    }
}
