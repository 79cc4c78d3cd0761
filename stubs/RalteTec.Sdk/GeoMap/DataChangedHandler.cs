// Stand-in for the GIS SDK's data changed handler.
namespace RalteTec.GeoMap
{
    public delegate void DataChangedHandler(object sender, System.EventArgs e);
}
