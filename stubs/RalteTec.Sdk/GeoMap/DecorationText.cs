// Stand-in for the GIS SDK's decoration text.
namespace RalteTec.GeoMap
{
    public class DecorationText : Decoration
    {
        public string GetText()
        {
            return default;
        }
        public void SetText(string tfh)
        {
        }
    }
}
