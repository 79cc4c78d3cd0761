// Stand-in for the GIS SDK's map document: the maps, scenes and layout of one document.
namespace RalteTec.GeoMap
{
    public class Document
    {
    }
}
