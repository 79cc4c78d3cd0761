// Stand-in for the GIS SDK's decoration event handle2.
namespace RalteTec.GeoMap
{
    public delegate void DecorationEventHandle2(object sender, string name);
}
