// Stand-in for the GIS SDK's page orientation (several spellings; one value per orientation).
namespace RalteTec.GeoMap
{
    public enum PageOrientation
    {
        Portrait = 0, Vertical = Portrait,
        Landscape = 1, Horizontal = Landscape
    }
}
