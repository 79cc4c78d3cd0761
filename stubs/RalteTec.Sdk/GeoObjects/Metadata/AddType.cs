// Stand-in for the GIS SDK's kinds of metadata attachment.
namespace RalteTec.GeoObjects.Metadata
{
    public enum AddType
    {
        Picture = 0
    }
}
