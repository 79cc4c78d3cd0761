// Stand-in for the GIS SDK's selected legend changed handler.
namespace RalteTec.GeoMap
{
    public delegate void SelectedLegendChangedHandler(object sender, System.EventArgs e);
}
