// Stand-in for the GIS SDK's decoration title: the text of a map's title.
namespace RalteTec.GeoMap
{
    public class DecorationTitle : DecorationText
    {
        public DecorationTitle()
        {
            Type = "Title";
        }
    }
}
