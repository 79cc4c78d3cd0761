// Stand-in for the GIS SDK's ann changed handler.
namespace RalteTec.GeoMap.EditUtility
{
    public delegate void AnnChangedHandler();
}
