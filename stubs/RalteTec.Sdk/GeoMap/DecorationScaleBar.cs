// Stand-in for the GIS SDK's decoration scale bar.
namespace RalteTec.GeoMap
{
    public class DecorationScaleBar : Decoration
    {
    }
}
